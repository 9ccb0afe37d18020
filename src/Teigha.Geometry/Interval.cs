/*
 * Wraps a native OdGeInterval. Create always builds an Interval directly rather than looking up a
 * wrapper class, GetImpObj reads the held pointer as an OdGeInterval, and deletion goes through
 * GeInterval_Delete.
 */
using System;
using Teigha.Runtime;

namespace Teigha.Geometry
{
  [Wrapper("OdGeInterval")]
  public sealed partial class Interval : DisposableWrapper
  {
    internal Interval(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    internal unsafe OdGeInterval* GetImpObj()
    {
      return (OdGeInterval*)UnmanagedObject.ToPointer();
    }

    public static Interval Create(IntPtr unmanagedPointer, bool autoDelete)
    {
      return new Interval(unmanagedPointer, autoDelete);
    }

    protected override unsafe void DeleteUnmanagedObject()
    {
      Module1.GeInterval_Delete(GetImpObj(), 1u);
    }
  }
}
