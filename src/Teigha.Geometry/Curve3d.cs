/*
 * Wraps native 3d curves; Create hands the pointer to the runtime factory and casts the result,
 * throwing InvalidCastException if the factory returns a wrapper that is not a Curve3d.
 */
using System;
using Teigha.Runtime;

namespace Teigha.Geometry
{
  [Wrapper("OdGeCurve3d")]
  public abstract partial class Curve3d : Entity3d
  {
    protected internal Curve3d(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    /// <summary>Wraps a native 3d curve in the wrapper of its class.</summary>
    public static Curve3d Create(IntPtr unmanagedPointer, bool autoDelete)
    {
      return (Curve3d)RXObject.Create(unmanagedPointer, autoDelete);
    }

    /// <summary>
    /// The native-pointer overload never takes ownership, because autoDelete is false.
    /// </summary>
    internal static unsafe Curve3d Create(OdGeCurve3d* curve)
    {
      return Create(new IntPtr(curve), false);
    }
  }
}
