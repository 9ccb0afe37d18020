/*
 * Wraps a native 3D line. Create and the internal constructor pass a handle and autoDelete flag to
 * LinearEntity3d, and GetImpObj casts the handle back.
 */
namespace Teigha.Geometry
{
  using System;

  using Wrappers = global::Teigha.Runtime;

  [Wrappers.Wrapper("OdGeLine3d")]
  public sealed class Line3d : LinearEntity3d
  {
    internal Line3d(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    internal unsafe OdGeLine3d* GetImpObj()
    {
      return (OdGeLine3d*)UnmanagedObject.ToPointer();
    }

    public static Line3d Create(IntPtr unmanagedPointer, bool autoDelete)
    {
      return new Line3d(unmanagedPointer, autoDelete);
    }
  }
}
