/*
 * Abstract base for world geometry wrappers; its GetImpObj hides the base one and returns the
 * stored pointer typed as native world geometry.
 */
using System;
using Teigha.Runtime;

namespace Teigha.GraphicsInterface
{
  [Wrapper("OdGiWorldGeometry")]
  public abstract partial class WorldGeometry : Geometry
  {
    protected internal WorldGeometry(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    internal new unsafe OdGiWorldGeometry* GetImpObj()
    {
      return (OdGiWorldGeometry*)UnmanagedObject.ToPointer();
    }
  }
}
