/*
 * Lets layer table record code reach its native layer record through a typed pointer.
 */
using Teigha.Runtime;
using Teigha.Geometry;
using Teigha.Core;

namespace Teigha.DatabaseServices
{
  /// <summary>
  /// Layer Table Record
  /// Unmanaged type - OdDbLayerTableRecord
  /// </summary>
  
  [Wrapper("AcDbLayerTableRecord")]
  public partial class LayerTableRecord : SymbolTableRecord
  {
    #region Constructor
    /// <summary>
    /// Reinterprets the stored native address as a layer record pointer; the cast checks nothing,
    /// so the wrapped object must be a layer record.
    /// </summary>
    internal unsafe OdDbLayerTableRecord *GetImpObj()
    {
      return (OdDbLayerTableRecord *)UnmanagedObject.ToPointer();
    }
    #endregion

  }
}
