using System;
using System.Security.Permissions;

using Teigha.Runtime;
using Teigha.Geometry;
using Teigha.Core;

namespace Teigha.DatabaseServices
{
  /// <summary>
  /// The class that represents the dimension styles in an OdDbDimStyleTable
  /// Unmanaged type - OdDbDimStyleTableRecord
  /// </summary>
  
  [Wrapper("AcDbDimStyleTableRecord")]
  public partial class DimStyleTableRecord : SymbolTableRecord
  {
    #region Constructor
    /// <summary>
    /// Casts the wrapped pointer; it is only meaningful while this wrapper still holds the native
    /// record.
    /// </summary>
    internal unsafe OdDbDimStyleTableRecord *GetImpObj()
    {
      return (OdDbDimStyleTableRecord *)UnmanagedObject.ToPointer();
    }

    /// <summary>
    /// Constructs a new instance of this class given a pointer to an unmanaged ObjectDb object
    /// </summary>
    /// <param name="unmanagedPointer">
    /// The unmanaged ObjectDb object pointer</param>
    /// <param name="autoDelete">
    /// Flag that, if true, causes the managed object
    /// to be deleted when the managed object is Disposed</param>
    protected internal DimStyleTableRecord(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
    }
    #endregion

    #region Other
    /// <summary>
    /// Whether the style has to be recomputed
    /// </summary>
    public unsafe bool IsModifiedForRecompute
    {
       get
       {
          // Asks the native record on every read; the value is not cached.
          return m_DbDimStyleTableRecord.m_DbDimStyleTableRecord_isModifiedForRecompute(GetImpObj());
       }
    }
    #endregion
  }
}
