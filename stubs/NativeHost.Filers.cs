// Stand-in for the host application: it files values into and out of a caller's filer as the native side
// does, through the native filer (OdMgDxfFiler / OdMgDwgFiler) that holds a GCHandle to the caller's filer,
// and it creates the native filers that the library wraps in its own filers.
using System;
using System.Collections.Generic;
using Teigha.DatabaseServices;

namespace StandIn
{
  public static unsafe partial class NativeHost
  {
    /// <summary>A new native DXF filer of the given type and database (zero for none); wrap it with RXObject.Create.</summary>
    public static IntPtr NewDxfFiler(IntPtr database, FilerType filerType)
    {
      return (IntPtr)Module1.NewDxfFiler((OdDbDatabase*)database, (int)filerType);
    }

    /// <summary>A new native DWG filer of the given type and database (zero for none); wrap it with RXObject.Create.</summary>
    public static IntPtr NewDwgFiler(IntPtr database, FilerType filerType)
    {
      return (IntPtr)Module1.NewDwgFiler((OdDbDatabase*)database, (int)filerType);
    }

    /// <summary>The native filer through which the host files into and out of the caller's DXF filer.</summary>
    public static HostDxfFiler FilerOf(DxfFiler filer)
    {
      return new HostDxfFiler(filer);
    }

    /// <summary>The native filer through which the host files into and out of the caller's DWG filer.</summary>
    public static HostDwgFiler FilerOf(DwgFiler filer)
    {
      return new HostDwgFiler(filer);
    }
  }

  /// <summary>The host's side of a caller's DXF filer: each call is the native filer's, reaching the caller's overrides.</summary>
  public sealed unsafe partial class HostDxfFiler : IDisposable
  {
    private OdMgDxfFiler* m_filer;

    internal HostDxfFiler(DxfFiler filer) { m_filer = (OdMgDxfFiler*)Module1.NewMgFiler("OdMgDxfFiler", filer); }

    public void Dispose()
    {
      if (m_filer != null)
        Module1.DxfFilerDelete((OdMgDxfFilerImpl*)m_filer);
      m_filer = null;
    }

    public void WrBool(int groupCode, bool value) { Module1.DxfFilerWriteBoolean(m_filer, groupCode, value); }
    public void WrBytes(int groupCode, byte[] value) { fixed (byte* p = value) Module1.DxfFilerWriteBytes(m_filer, groupCode, p, (uint)value.Length); }
    public void WrInt8(int groupCode, sbyte value) { Module1.DxfFilerWriteInt8(m_filer, groupCode, value); }
    public void WrUInt8(int groupCode, byte value) { Module1.DxfFilerWriteUInt8(m_filer, groupCode, value); }
    public void WrInt16(int groupCode, short value) { Module1.DxfFilerWriteInt16(m_filer, groupCode, value); }
    public void WrUInt16(int groupCode, ushort value) { Module1.DxfFilerWriteUInt16(m_filer, groupCode, value); }
    public void WrInt32(int groupCode, int value) { Module1.DxfFilerWriteInt32(m_filer, groupCode, value); }
    public void WrUInt32(int groupCode, uint value) { Module1.DxfFilerWriteUInt32(m_filer, groupCode, value); }
    public void WrInt64(int groupCode, long value) { Module1.DxfFilerWriteInt64(m_filer, groupCode, value); }
    public void WrUInt64(int groupCode, ulong value) { Module1.DxfFilerWriteUInt64(m_filer, groupCode, value); }
    public void WrDouble(int groupCode, double value, int precision) { Module1.DxfFilerWriteDouble(m_filer, groupCode, value, precision); }
    public void WrAngle(int groupCode, double value, int precision) { Module1.DxfFilerWriteAngle(m_filer, groupCode, value, precision); }

    public void WrPoint2d(int groupCode, double x, double y, int precision)
    {
      var value = new OdGePoint2d { x = x, y = y };
      Module1.DxfFilerWritePoint2d(m_filer, groupCode, &value, precision);
    }

    public void WrPoint3d(int groupCode, double x, double y, double z, int precision)
    {
      var value = new OdGePoint3d { x = x, y = y, z = z };
      Module1.DxfFilerWritePoint3d(m_filer, groupCode, &value, precision);
    }

    public void WrVector2d(int groupCode, double x, double y, int precision)
    {
      var value = new OdGeVector2d { x = x, y = y };
      Module1.DxfFilerWriteVector2d(m_filer, groupCode, &value, precision);
    }

    public void WrVector3d(int groupCode, double x, double y, double z, int precision)
    {
      var value = new OdGeVector3d { x = x, y = y, z = z };
      Module1.DxfFilerWriteVector3d(m_filer, groupCode, &value, precision);
    }

    public void WrScale3d(int groupCode, double x, double y, double z, int precision)
    {
      var value = new OdGeScale3d { sx = x, sy = y, sz = z };
      Module1.DxfFilerWriteScale3d(m_filer, groupCode, &value, precision);
    }

    public void WrHandle(int groupCode, ulong handle)
    {
      var value = new OdDbHandle { m_value = handle };
      Module1.DxfFilerWriteHandle(m_filer, groupCode, &value);
    }

    /// <summary>Files a new result buffer of the given group codes and values; the caller's filer owns it.</summary>
    public void WrResBuf(params KeyValuePair<int, object>[] items) { Module1.DxfFilerWriteResultBuffer(m_filer, Module1.NewResBuf(items)); }
    public void WrXDataStart() { Module1.DxfFilerWriteXDataStart(m_filer); }
    public void PushBackItem() { Module1.DxfFilerPushBackItem(m_filer); }
    public int FilerStatus() { return (int)Module1.DxfFilerFilerStatus(m_filer); }
    public void ResetFilerStatus() { Module1.DxfFilerResetFilerStatus(m_filer); }
    public int DwgVersion() { return (int)Module1.DxfFilerDwgVersion(m_filer, null); }
    public IntPtr Database() { return (IntPtr)Module1.DxfFilerDatabase(m_filer); }
    public bool AtEOF() { return Module1.DxfFilerAtEndOfFile(m_filer); }
    public bool AtExtendedData() { return Module1.DxfFilerAtExtendedData(m_filer); }
    public bool AtEndOfObject() { return Module1.DxfFilerAtEndOfObject(m_filer); }
    public int Precision() { return Module1.DxfFilerGetPrecision(m_filer); }
    public void SetPrecision(int decimalDigits) { Module1.DxfFilerSetPrecision(m_filer, decimalDigits); }
    public int FilerType() { return (int)Module1.DxfFilerFilerType(m_filer); }
    public void Seek(int offset, int seekType) { Module1.DxfFilerSeekOffset(m_filer, offset, (OdDb.FilerSeekType)seekType); }
    public ulong Tell() { return Module1.DxfFilerPosition(m_filer); }
    public bool RdBool() { return Module1.DxfFilerReadBoolean(m_filer); }
    public sbyte RdInt8() { return Module1.DxfFilerReadInt8(m_filer); }
    public byte RdUInt8() { return Module1.DxfFilerReadUInt8(m_filer); }
    public ushort RdUInt16() { return Module1.DxfFilerReadUInt16(m_filer); }
    public short RdInt16() { return Module1.DxfFilerReadInt16(m_filer); }
    public uint RdUInt32() { return Module1.DxfFilerReadUInt32(m_filer); }
    public int RdInt32() { return Module1.DxfFilerReadInt32(m_filer); }
    public ulong RdUInt64() { return Module1.DxfFilerReadUInt64(m_filer); }
    public long RdInt64() { return Module1.DxfFilerReadInt64(m_filer); }
    public double RdDouble() { return Module1.DxfFilerReadDouble(m_filer); }
    public double RdAngle() { return Module1.DxfFilerReadAngle(m_filer); }

    public ulong RdHandle()
    {
      OdDbHandle value;
      return Module1.DxfFilerReadHandle(m_filer, &value)->m_value;
    }
  }

  /// <summary>The host's side of a caller's DWG filer: each call is the native filer's, reaching the caller's overrides.</summary>
  public sealed unsafe partial class HostDwgFiler : IDisposable
  {
    private OdMgDwgFiler* m_filer;

    internal HostDwgFiler(DwgFiler filer) { m_filer = (OdMgDwgFiler*)Module1.NewMgFiler("OdMgDwgFiler", filer); }

    public void Dispose()
    {
      if (m_filer != null)
        Module1.DwgFilerDelete((OdMgDwgFilerImpl*)m_filer);
      m_filer = null;
    }

    public int FilerType() { return (int)Module1.DwgFilerFilerType(m_filer); }
    public void Seek(int offset, int seekType) { Module1.DwgFilerSeekOffset(m_filer, offset, (OdDb.FilerSeekType)seekType); }
    public uint Tell() { return Module1.DwgFilerPosition(m_filer); }
    public bool RdBool() { return Module1.DwgFilerReadBoolean(m_filer); }

    public byte[] RdBytes(int count)
    {
      var value = new byte[count];
      fixed (byte* p = value) Module1.DwgFilerReadBytes(m_filer, p, (uint)count);
      return value;
    }

    public sbyte RdInt8() { return Module1.DwgFilerReadInt8(m_filer); }
    public byte RdUInt8() { return Module1.DwgFilerReadUInt8(m_filer); }
    public short RdInt16() { return Module1.DwgFilerReadInt16(m_filer); }
    public int RdInt32() { return Module1.DwgFilerReadInt32(m_filer); }
    public long RdInt64() { return Module1.DwgFilerReadInt64(m_filer); }
    public double RdDouble() { return Module1.DwgFilerReadDouble(m_filer); }
    public IntPtr RdAddress() { return (IntPtr)Module1.DwgFilerReadAddress(m_filer); }

    public ulong RdHandle()
    {
      OdDbHandle value;
      return Module1.DwgFilerReadHandle(m_filer, &value)->m_value;
    }

    public IntPtr RdSoftOwnershipId() { OdDbObjectId id; return Module1.DwgFilerReadSoftOwnershipId(m_filer, &id)->m_id; }
    public IntPtr RdHardOwnershipId() { OdDbObjectId id; return Module1.DwgFilerReadHardOwnershipId(m_filer, &id)->m_id; }
    public IntPtr RdHardPointerId() { OdDbObjectId id; return Module1.DwgFilerReadHardPointerId(m_filer, &id)->m_id; }
    public IntPtr RdSoftPointerId() { OdDbObjectId id; return Module1.DwgFilerReadSoftPointerId(m_filer, &id)->m_id; }
    public void WrBool(bool value) { Module1.DwgFilerWriteBoolean(m_filer, value); }
    public void WrBytes(byte[] value) { fixed (byte* p = value) Module1.DwgFilerWriteBytes(m_filer, p, (uint)value.Length); }
    public void WrInt8(sbyte value) { Module1.DwgFilerWriteInt8(m_filer, value); }
    public void WrUInt8(byte value) { Module1.DwgFilerWriteUInt8(m_filer, value); }
    public void WrInt16(short value) { Module1.DwgFilerWriteInt16(m_filer, value); }
    public void WrInt32(int value) { Module1.DwgFilerWriteInt32(m_filer, value); }
    public void WrInt64(long value) { Module1.DwgFilerWriteInt64(m_filer, value); }
    public void WrAddress(IntPtr value) { Module1.DwgFilerWriteAddress(m_filer, (void*)value); }
    public void WrDouble(double value) { Module1.DwgFilerWriteDouble(m_filer, value); }

    public void WrHandle(ulong handle)
    {
      var value = new OdDbHandle { m_value = handle };
      Module1.DwgFilerWriteHandle(m_filer, &value);
    }

    public void WrSoftOwnershipId(IntPtr id) { var value = new OdDbObjectId { m_id = id }; Module1.DwgFilerWriteSoftOwnershipId(m_filer, &value); }
    public void WrHardOwnershipId(IntPtr id) { var value = new OdDbObjectId { m_id = id }; Module1.DwgFilerWriteHardOwnershipId(m_filer, &value); }
    public void WrSoftPointerId(IntPtr id) { var value = new OdDbObjectId { m_id = id }; Module1.DwgFilerWriteSoftPointerId(m_filer, &value); }
    public void WrHardPointerId(IntPtr id) { var value = new OdDbObjectId { m_id = id }; Module1.DwgFilerWriteHardPointerId(m_filer, &value); }
    public void WrPoint2d(double x, double y) { var value = new OdGePoint2d { x = x, y = y }; Module1.DwgFilerWritePoint2d(m_filer, &value); }
    public void WrPoint3d(double x, double y, double z) { var value = new OdGePoint3d { x = x, y = y, z = z }; Module1.DwgFilerWritePoint3d(m_filer, &value); }
    public void WrVector2d(double x, double y) { var value = new OdGeVector2d { x = x, y = y }; Module1.DwgFilerWriteVector2d(m_filer, &value); }
    public void WrVector3d(double x, double y, double z) { var value = new OdGeVector3d { x = x, y = y, z = z }; Module1.DwgFilerWriteVector3d(m_filer, &value); }
    public void WrScale3d(double x, double y, double z) { var value = new OdGeScale3d { sx = x, sy = y, sz = z }; Module1.DwgFilerWriteScale3d(m_filer, &value); }
    public int FilerStatus() { return (int)Module1.DwgFilerFilerStatus(m_filer); }
    public void ResetFilerStatus() { Module1.DwgFilerResetFilerStatus(m_filer); }
    public int DwgVersion() { return (int)Module1.DwgFilerDwgVersion(m_filer, null); }
    public IntPtr Database() { return (IntPtr)Module1.DwgFilerDatabase(m_filer); }
  }
}
