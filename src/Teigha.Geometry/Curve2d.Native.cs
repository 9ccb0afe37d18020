using System;
using Teigha.Runtime;

namespace Teigha.Geometry
{
  public abstract partial class Curve2d
  {
    protected internal Curve2d(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    /// <summary>Wraps a native 2d curve in the wrapper of its class.</summary>
    public static Curve2d Create(IntPtr unmanagedPointer, bool autoDelete)
    {
      // A wrapper that is not a Curve2d makes this cast throw.
      return (Curve2d)RXObject.Create(unmanagedPointer, autoDelete);
    }

    internal static unsafe Curve2d Create(OdGeCurve2d* curve)
    {
      // Wraps without ownership, since autoDelete is false.
      return Create(new IntPtr(curve), false);
    }
  }
}
