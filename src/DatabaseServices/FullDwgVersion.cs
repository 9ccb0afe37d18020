/*
 * Pairs a major DWG version with a maintenance release so that both can be compared, hashed and
 * printed together. The internal constructor takes the native version enum and casts it to the
 * managed DwgVersion.
 */
namespace Teigha.DatabaseServices
{
  using System;
  using System.Runtime.InteropServices;

  public struct FullDwgVersion
  {
    DwgVersion version;
    MaintenanceReleaseVersion maintenanceVersion;
    public FullDwgVersion(DwgVersion majorVersion, MaintenanceReleaseVersion minorVersion)
    {
      version = majorVersion;
      maintenanceVersion = minorVersion;
    }
    internal FullDwgVersion(OdDb.DwgVersion ver, MaintenanceReleaseVersion mrv)
    {
      version = (DwgVersion)ver;
      maintenanceVersion = mrv;
    }
    public override System.Int32 GetHashCode()
    {
      // Multiplying by 127 keeps major versions apart. For example, major 3 with minor 5 hashes to
      // 3*127+5 = 386.
      return (int)version * 127 + (int)maintenanceVersion;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public static System.Boolean operator ==(Teigha.DatabaseServices.FullDwgVersion ver1, Teigha.DatabaseServices.FullDwgVersion ver2)
    {
      // Two values are equal only when both the major and the maintenance parts match.
      return ver1.version == ver2.version && ver1.maintenanceVersion == ver2.maintenanceVersion;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool operator !=(Teigha.DatabaseServices.FullDwgVersion ver1, Teigha.DatabaseServices.FullDwgVersion ver2)
    {
      return !(ver1 == ver2);
    }
    public override string ToString()
    {
      // Joins the two enum names with a comma and no space.
      return version.ToString() + "," + maintenanceVersion.ToString();
    }
    public DwgVersion MajorVersion { get { return version; } }
    public MaintenanceReleaseVersion MinorVersion { get { return maintenanceVersion; } }
  }
}
