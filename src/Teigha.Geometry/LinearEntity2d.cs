/*
 * Abstract wrapper for native 2d linear entities, exposing the stored pointer to internal code as
 * the native type.
 */
using System;
using Teigha.Runtime;

namespace Teigha.Geometry
{
  [Wrapper("OdGeLinearEnt2d")]
  public abstract partial class LinearEntity2d : Curve2d
  {
    protected internal LinearEntity2d(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    internal unsafe OdGeLinearEnt2d* GetImpObj()
    {
      return (OdGeLinearEnt2d*)UnmanagedObject.ToPointer();
    }
  }
}
