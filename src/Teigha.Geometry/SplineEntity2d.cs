/*
 * Forms the base of the 2d spline wrappers under Curve2d; its constructor passes the pointer and
 * the ownership flag straight to Curve2d.
 */
using System;
using Teigha.Runtime;

namespace Teigha.Geometry
{
  [Wrapper("OdGeSplineEnt2d")]
  public abstract partial class SplineEntity2d : Curve2d
  {
    protected internal SplineEntity2d(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
  }
}
