/*
 * Forms the base of the surface wrappers under Entity3d; its constructor passes the pointer and
 * the ownership flag straight to Entity3d.
 */
using System;
using Teigha.Runtime;

namespace Teigha.Geometry
{
  [Wrapper("OdGeSurface")]
  public abstract partial class Surface : Entity3d
  {
    protected internal Surface(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
  }
}
