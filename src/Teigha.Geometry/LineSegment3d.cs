/*
 * Wraps a native 3D line segment. Its constructor is private, so the static Create is the only way
 * to wrap a handle from outside the class.
 */
namespace Teigha.Geometry
{
  using System;

  using Wrappers = global::Teigha.Runtime;

  [Wrappers.Wrapper("OdGeLineSeg3d")]
  public sealed class LineSegment3d : LinearEntity3d
  {
    LineSegment3d(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    internal unsafe OdGeLineSeg3d* GetImpObj()
    {
      return (OdGeLineSeg3d*)UnmanagedObject.ToPointer();
    }

    public static LineSegment3d Create(IntPtr unmanagedPointer, bool autoDelete)
    {
      return new LineSegment3d(unmanagedPointer, autoDelete);
    }
  }
}
