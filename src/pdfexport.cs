/*
 * PDF export flag bits and version numbers.
 */
namespace Teigha.Export_Import
{
  [Runtime.WrapperAttribute("PDFExportParams::PDFExportFlags")]
  public enum PDFExportFlags
  {
    ZeroFlag = 0,
    EmbededTTF = 1,
    TTFTextAsGeometry = 2,
    SHXTextAsGeometry = 4,
    SimpleGeomOptimization = 8,
    ZoomToExtentsMode = 16,
    EnableLayers = 32,
    IncludeOffLayers = 64,
    /// <summary>
    /// Default is 2 | 4 | 16 = 22, and ZeroFlag means no option.
    /// </summary>
    Default = TTFTextAsGeometry | SHXTextAsGeometry | ZoomToExtentsMode
  }

  [Runtime.WrapperAttribute("PDFExportParams::PDFExportVersions")]
  public enum PDFExportVersions
  {
    PDFv1_0 = 10,
    PDFv1_1 = 11,
    PDFv1_2 = 12,
    PDFv1_3 = 13,
    PDFv1_4 = 14,
    PDFv1_5 = 15,
    PDFv1_6 = 16,
    /// <summary>
    /// Last aliases 16, so PDFv1_6 and Last are equal and ToString may print either name.
    /// </summary>
    Last = PDFv1_6
  }
}
