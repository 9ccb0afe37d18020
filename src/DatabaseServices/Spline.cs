/*
 * Wraps a native spline as a curve entity through the Curve constructor.
 */
using System;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
  [Wrapper("AcDbSpline")]
  public partial class Spline : Curve
  {
    protected internal Spline(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
  }
}
