using System;

using Teigha.Runtime;
using Teigha.Geometry;
using Teigha.Core;

namespace Teigha.DatabaseServices
{
  /// <summary>
  /// represents a LinetypeTableRecord, which contains the description of a cadlike linetype.
  /// Unmanaged type - OdDbLinetypeTableRecord
  /// </summary>
  
  [Wrapper("AcDbLinetypeTableRecord")]
  public class LinetypeTableRecord : SymbolTableRecord
  {
    #region Constructor
    /// <summary>
    /// The cast has no type check; it is correct only while this wrapper was created around an
    /// unmanaged linetype record.
    /// </summary>
    internal unsafe OdDbLinetypeTableRecord *GetImpObj()
    {
      return (OdDbLinetypeTableRecord *)UnmanagedObject.ToPointer();
    }
    /// <summary>
    /// Constructs a new instance of this class given a pointer to an unmanaged ObjectDb object
    /// </summary>
    /// <param name="unmanagedPointer">
    /// The unmanaged ObjectDb object pointer</param>
    /// <param name="autoDelete">
    /// Flag that, if true, causes the managed object
    /// to be deleted when the managed object is Disposed</param>
    protected internal LinetypeTableRecord(IntPtr obj, bool autoDelete) : base(obj, autoDelete)
    {
    }
    #endregion
  }
}
