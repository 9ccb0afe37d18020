/*
 * Forwards file lookup to the native services. A null database is passed as a null pointer, and
 * the hint as its integer.
 */
namespace Teigha.DatabaseServices
{
  internal partial class ImpHostApplicationServices
  {
    public override unsafe string FindFile(string fileName, Database database, FindFileHint hint)
    {
      return Module1.HostAppServicesFindFile(GetImpObj(), fileName, database == null ? null : database.GetImpObj(), (int)hint);
    }
  }
}
