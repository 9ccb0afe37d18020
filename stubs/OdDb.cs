// Stand-in for the native CAD SDK: the native enums of the OdDb layer and the plain native structs.
using System;

internal static partial class OdDb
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
    kDHL_CURRENT = vAC21,
  }

  /// <summary>
  /// This stub enum declares no members, unlike the native SDK's maintenance-release enum, which
  /// names its release values, so here only cast integers can stand for one.
  /// </summary>
  internal enum MaintReleaseVer
  {
  }

  internal enum OpenMode
  {
    kForRead = 0,
    kForWrite = 1,
    kForNotify = 2,
  }
}

internal struct OdDbObject { internal IntPtr m_state; }
internal struct OdDbDatabase { internal IntPtr m_state; }
internal struct OdDbEntity { internal IntPtr m_state; }
internal struct OdDbCurve { internal IntPtr m_state; }
internal struct OdDbCircle { internal IntPtr m_state; }
internal struct OdDbText { internal IntPtr m_state; }
internal struct OdDbSymbolTable { internal IntPtr m_state; }
internal struct OdDbSymbolTableRecord { internal IntPtr m_state; }
internal struct OdDbDimStyleTableRecord { internal IntPtr m_state; }
namespace Teigha.DatabaseServices { internal struct OdDbXrefGraph { internal System.IntPtr m_state; } }
internal struct OdDbGraph { internal IntPtr m_state; }
internal struct OdDbHostAppServices { internal IntPtr m_state; }
internal struct OdDbHostAppProgressMeter { internal IntPtr m_state; }
internal struct OdDbDwgFiler { internal IntPtr m_state; }
internal struct OdTransaction { internal IntPtr m_state; }
internal struct OdDbTransactionManager { internal IntPtr m_state; }
