/*
 * Four sweep alignment options numbered 0 to 3; NoAlignment is the default.
 */
namespace Teigha.DatabaseServices
{
  [Runtime.WrapperAttribute("OdDbSweepOptions::AlignOption")]
  public enum SweepOptionsAlignOption
  {
    NoAlignment = 0,
    AlignSweepEntityToPath = 1,
    TranslateSweepEntityToPath = 2,
    TranslatePathToSweepEntity = 3
  }
}
