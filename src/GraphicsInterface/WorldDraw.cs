/*
 * Declares the abstract world-draw wrapper, which exposes its geometry through an abstract
 * property. ImpWorldDraw is a concrete subclass that only forwards the pointer and ownership flag,
 * so the type can be instantiated.
 */
using System;
using Teigha.Runtime;
using Teigha.Geometry;

namespace Teigha.GraphicsInterface
{
  [Wrapper("OdGiWorldDraw")]
  public abstract class WorldDraw : CommonDraw
  {
    internal unsafe OdGiWorldDraw* GetImpObj()
    {
      return (OdGiWorldDraw*)UnmanagedObject.ToPointer();
    }

    protected WorldDraw(System.IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    public abstract WorldGeometry Geometry
    {
      get;
    }
  }

  partial class ImpWorldDraw : WorldDraw
  {
    public ImpWorldDraw(System.IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
  }
}
