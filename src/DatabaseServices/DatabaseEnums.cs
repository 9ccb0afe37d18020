/*
 * Declares the enums, classes and structs that database services expose for native types; most
 * carry a Wrapper attribute naming that native type. Only a few of them have members here.
 * OpenMode sets its values explicitly, and Handle keeps its number in a single 64-bit field.
 */
namespace Teigha.DatabaseServices
{
  [Runtime.Wrapper("OdDb::OpenMode")]
  public enum OpenMode
  {
    /// <summary>
    /// The values are set explicitly, so reordering the members does not change the numbers.
    /// </summary>
    ForRead = 0,
    ForWrite = 1,
    ForNotify = 2,
  }

  public enum FileOpenMode
  {
    /// <summary>
    /// These members have implicit values 0 and 1; ReadDwgFile treats only
    /// OpenForReadAndWriteNoShare specially.
    /// </summary>
    OpenForReadAndReadShare,
    OpenForReadAndWriteNoShare,
  }

  [Runtime.Wrapper("OdDb::DuplicateRecordCloning")]
  public enum DuplicateRecordCloning
  {
  }

  [Runtime.Wrapper("OdDb::OrthographicView")]
  public enum OrthographicView
  {
  }

  [Runtime.Wrapper("OdDb::FilerType")]
  public enum FilerType
  {
  }

  [Runtime.Wrapper("OdDbHostAppServices::FindFileHint")]
  public enum FindFileHint
  {
    Default = 0,
  }

  public enum ModelerFlavor
  {
    Full = 0,
  }

  public enum PasswordOptions
  {
  }

  /// <summary>
  /// Audit results collected while a database is audited.
  /// </summary>
  [Runtime.Wrapper("OdDbAuditInfo")]
  public partial class AuditInfo
  {
  }

  [Runtime.Wrapper("OdDbObjectIdGraph")]
  public partial class ObjectIdGraph
  {
  }

  [Runtime.Wrapper("OdDbFullSubentPath")]
  public partial struct FullSubentityPath
  {
  }

  /// <summary>
  /// A database handle: the persistent number of an object.
  /// </summary>
  [Runtime.Wrapper("OdDbHandle")]
  public partial struct Handle
  {
    /// <summary>
    /// The handle's whole value, an unsigned 64-bit number.
    /// </summary>
    internal ulong m_value;
  }
}

namespace Teigha.DatabaseServices.Filters
{
  [Runtime.Wrapper("OdDbSpatialFilter")]
  public partial class SpatialFilter
  {
  }

  [Runtime.Wrapper("OdDbLayerFilter")]
  public partial class LayerFilter
  {
  }
}
