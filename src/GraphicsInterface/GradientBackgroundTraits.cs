/*
 * Abstract managed base for a native gradient background traits object; GetImpObj reinterprets the
 * wrapped pointer as that native type for derived wrappers.
 */
using System;
using Teigha.Runtime;
using Teigha.Geometry;

namespace Teigha.GraphicsInterface
{
  [Wrapper("OdGiGradientBackgroundTraits")]
  public abstract class GradientBackgroundTraits : NonEntityTraits
  {
    protected internal GradientBackgroundTraits(System.IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    internal unsafe OdGiGradientBackgroundTraits* GetImpObj()
    {
      return (OdGiGradientBackgroundTraits*)UnmanagedObject.ToPointer();
    }
  }
}
