/*
 * Sealed, assembly-only concrete dimension that wraps a native dimension pointer.
 */
using System;

namespace Teigha.DatabaseServices
{
  internal sealed partial class ImpDimension : Dimension
  {
    internal ImpDimension(IntPtr unmanagedObjPtr, bool autoDelete)
      : base(unmanagedObjPtr, autoDelete)
    {
    }
  }
}
