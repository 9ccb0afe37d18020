using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
  /// <summary>
  /// 
  /// </summary>
  [Wrapper("OdDbAuditInfo::AuditPass")]
  public enum AuditPass
  {
    /// <summary>
    /// Only passes 1 and 2 are named. Zero is not a member, so a default value matches neither
    /// pass.
    /// </summary>
    Pass2 = 2,

    Pass1 = 1,

  } // End enum AuditPass
} // End namespace Teigha.DatabaseServices
