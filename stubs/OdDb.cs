// Stand-in for the native CAD SDK: the native structs and enums of the OdDb layer.
using System;

internal static class OdDb
{
  internal enum DwgVersion
  {
    vAC13 = 1,
    vAC14beta = 2,
    vAC14 = 3,
    AC1500 = 4,
    vAC15 = 5,
    vAC18 = 6,
    vAC21 = 7,
  }

  internal enum MaintReleaseVer
  {
  }
}

internal struct OdDbObject { }
internal struct OdDbDatabase { }
