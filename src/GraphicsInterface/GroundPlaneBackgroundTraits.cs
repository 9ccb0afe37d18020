/*
 * Abstract managed base for a native ground-plane background traits object; GetImpObj reinterprets
 * the wrapped pointer as that native type for derived wrappers.
 */
using System;
using Teigha.Runtime;
using Teigha.Geometry;

namespace Teigha.GraphicsInterface
{
  [Wrapper("OdGiGroundPlaneBackgroundTraits")]
  public abstract class GroundPlaneBackgroundTraits : NonEntityTraits
  {
    protected internal GroundPlaneBackgroundTraits(System.IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    internal unsafe OdGiGroundPlaneBackgroundTraits* GetImpObj()
    {
      return (OdGiGroundPlaneBackgroundTraits*)UnmanagedObject.ToPointer();
    }
  }
}
