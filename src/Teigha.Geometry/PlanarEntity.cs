/*
 * Abstract wrapper for native planar entities, exposing the stored pointer to internal code as the
 * native type.
 */
using System;
using Teigha.Runtime;

namespace Teigha.Geometry
{
  [Wrapper("OdGePlanarEnt")]
  public abstract partial class PlanarEntity : Surface
  {
    protected internal PlanarEntity(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    internal unsafe OdGePlanarEnt* GetImpObj()
    {
      return (OdGePlanarEnt*)UnmanagedObject.ToPointer();
    }
  }
}
