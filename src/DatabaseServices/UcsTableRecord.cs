using System;

using Teigha.Runtime;
using Teigha.Geometry;
using Teigha.Core;

namespace Teigha.DatabaseServices
{
  /// <summary>
  /// Ucs Table Record
  /// Unmanaged type - OdDbUCSTableRecord
  /// </summary>

  [Wrapper("AcDbUcsTableRecord")]
  public class UcsTableRecord : SymbolTableRecord
  {
    #region Constructor
    /// <summary>
    /// The cast has no type check; it relies on the wrapped pointer being an unmanaged UCS table
    /// record, and anything else gives undefined behaviour.
    /// </summary>
    internal unsafe OdDbUCSTableRecord *GetImpObj()
    {
      return (OdDbUCSTableRecord *)UnmanagedObject.ToPointer();
    }
    /// <summary>
    /// Constructs a new instance of this class given a pointer to an
    /// unmanaged ObjectDb object
    /// </summary>
    /// <param name="unmanagedPointer">
    /// The unmanaged ObjectDb object pointer</param>
    /// <param name="autoDelete">
    /// Flag that, if true, causes the managed object
    /// to be deleted when the managed object is Disposed</param>
    protected internal UcsTableRecord(IntPtr obj, bool autoDelete) : base(obj, autoDelete)
    {
    }
    #endregion
  }
}
