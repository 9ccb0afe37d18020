/*
 * Wraps a native knot vector; Count asks the native vector for its length on every read, so it
 * always matches the native state.
 */
using System;
using Teigha.Runtime;

namespace Teigha.Geometry
{
  [Wrapper("OdGeKnotVector")]
  public sealed partial class KnotCollection : DisposableWrapper
  {
    internal KnotCollection(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    internal unsafe OdGeKnotVector* GetImpObj()
    {
      return (OdGeKnotVector*)UnmanagedObject.ToPointer();
    }

    public unsafe int Count
    {
      get { return GetImpObj()->length(); }
    }
  }
}
