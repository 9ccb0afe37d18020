/*
 * DWF import results and export options; Success is 0 and each failure is nonzero, so a zero check
 * tests success.
 */
namespace Teigha.Export_Import
{
  public enum DWFImportResult
  {
    Success = 0,
    Fail = 1,
    Bad_password = 2,
    Bad_file = 3,
    Bad_database = 4
  }

  [Runtime.WrapperAttribute("DW_FORMAT")]
  public enum DwfFormat
  {
    COMPRESSED_BINARY = 0,
    UNCOMPRESSED_BINARY = 1,
    ASCII = 2
  }

  [Runtime.WrapperAttribute("DwfPageData::FontResource::CharacterCode")]
  public enum DwfFtCharacterCode
  {
    Unicode = 1,
    Symbol = 2,
    Glyphidx = 3
  }

  [Runtime.WrapperAttribute("DwfPageData::FontResource::Request")]
  public enum DwfFtPrivilege
  {
    PreviewPrint = 1,
    Editable = 2,
    Installable = 3,
    Non_Embedding = 4
  }

  /// <summary>
  /// Request members are single bits 0x01 to 0x80 and combine by OR, e.g. Raw | Compressed = 0x05.
  /// </summary>
  [Runtime.WrapperAttribute("DwfPageData::FontResource::Request")]
  public enum DwfFtRequest
  {
    Raw = 0x01,
    Subset = 0x02,
    Compressed = 0x04,
    Fail_If_Variations_Simulated = 0x08,
    Eudc = 0x10,
    Validation_Tests = 0x20,
    Web_Object = 0x40,
    Encrypt_Data = 0x80
  }

  /// <summary>
  /// Values rise in declaration order (42, 55, 600), so &lt; compares versions.
  /// </summary>
  public enum DwfVersion
  {
    Dwf_v42 = 42,
    Dwf_v55 = 55,
    Dwf_v60 = 600
  }
}
