/*
 * Table cell property bits. Every member other than Invalid is a distinct power of two from 1 to
 * 262144, so several properties can be combined with bitwise OR, and Invalid (zero) means none.
 */
namespace Teigha.DatabaseServices {
  /// <summary>
  /// 
  /// </summary>
  public enum CellProperties {
    DataType = 1,
    DataFormat = 2,
    Rotation = 4,
    Scale = 8,
    ContentColor = 32,
    Alignment = 16,
    BackgroundColor = 512,
    AutoScale = 256,
    TextStyle = 64,
    TextHeight = 128,
    Invalid = 0,
    MarginVertSpacing =  262144,
    MarginHorzSpacing = 131072,
    FlowDirBtoT = 65536,
    MergeAll = 32768,
    ContentLayout = 16384,
    MarginBottom = 8192,
    MarginRight = 4096,
    MarginTop = 2048,
    MarginLeft = 1024
  } // End enum CellProperties
} // End Teigha.DatabaseServices
