/*
 * Declares an abstract wrapper for native object contexts and a sealed internal subclass, so the
 * library can create wrapper instances even though the abstract type cannot be created itself.
 */
using System;

using Teigha.Runtime;
using Teigha.Core;

namespace Teigha.DatabaseServices
{
  /// <summary>
  /// Unmanaged type - OdDbObjectContext
  /// </summary>
  [Wrapper("OdDbObjectContext")]
  public abstract class ObjectContext : RXObject
  {
    internal ObjectContext(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    /// <summary>
    /// Casts the stored native address to an object context pointer without checking its type.
    /// </summary>
    internal unsafe OdDbObjectContext* GetImpObj()
    {
      return (OdDbObjectContext*)UnmanagedObject.ToPointer();
    }
  }

  internal sealed class ImpObjectContext : ObjectContext
  {
    internal ImpObjectContext(IntPtr unmanagedObjPtr, bool autoDelete)
        : base(unmanagedObjPtr, autoDelete)
    {
    }
  }
}
