/*
 * Gives DWG versions their native numbers 1 to 7 and declares the maintenance release version
 * enum.
 */
namespace Teigha.DatabaseServices
{
  [Runtime.Wrapper("OdDb::DwgVersion")]
  public enum DwgVersion
  {
    vAC13 = 1,
    vAC14beta = 2,
    vAC14 = 3,
    AC1500 = 4,
    vAC15 = 5,
    vAC18 = 6,
    vAC21 = 7,
  }

  [Runtime.Wrapper("OdDb::MaintReleaseVer")]
  public enum MaintenanceReleaseVersion
  {
  }
}
