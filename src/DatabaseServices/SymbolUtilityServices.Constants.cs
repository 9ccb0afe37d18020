namespace Teigha.DatabaseServices
{
  public sealed partial class SymbolUtilityServices
  {
    /// <summary>
    /// The name of the registered application of the CAD program itself.
    /// </summary>
    public const string RegAppAcadName = "ACAD";
  }
}
