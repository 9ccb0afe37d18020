using System;
using Teigha.Runtime;

namespace Teigha.Geometry
{
  [Wrapper("OdGePointEnt3d")]
  public abstract partial class PointEntity3d : Entity3d
  {
    /// <summary>
    /// Abstract wrapper for native 3d point entities; the constructor only passes pointer and
    /// ownership on.
    /// </summary>
    protected internal PointEntity3d(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
  }
}
