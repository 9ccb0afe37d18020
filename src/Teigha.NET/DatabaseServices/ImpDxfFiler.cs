/*
 * Carries DXF reads and writes between managed callers and the native filer. Typed reads go
 * through one generic native read, and writes go through one native write that takes the group
 * code as an int. The cursor, status, precision, type and version come from the filer state that
 * Module1.DxfFiler returns. PushBackItem and ResetFilerStatus change that state in place, so the
 * next read or status query sees the change.
 */
using System;
using Teigha.Geometry;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
  /// <summary>
  /// A DXF filer the native side hands in: each call forwards to the native filer.
  /// </summary>
  internal partial class ImpDxfFiler
  {
    public override unsafe bool ReadBoolean()
    {
      return Module1.DxfFilerRead<bool>(GetImpObj());
    }

    public override unsafe byte ReadByte()
    {
      return Module1.DxfFilerRead<byte>(GetImpObj());
    }

    public override unsafe double ReadAngle()
    {
      // An angle is read as a plain double, the same call ReadDouble makes, and no unit change
      // happens here.
      return Module1.DxfFilerRead<double>(GetImpObj());
    }

    public override unsafe double ReadDouble()
    {
      return Module1.DxfFilerRead<double>(GetImpObj());
    }

    public override unsafe Handle ReadHandle()
    {
      return Module1.DxfFilerRead<Handle>(GetImpObj());
    }

    public override unsafe ObjectId ReadObjectId()
    {
      return Module1.DxfFilerRead<ObjectId>(GetImpObj());
    }

    public override unsafe short ReadInt16()
    {
      return Module1.DxfFilerRead<short>(GetImpObj());
    }

    public override unsafe int ReadInt32()
    {
      return Module1.DxfFilerRead<int>(GetImpObj());
    }

    public override unsafe long ReadInt64()
    {
      return Module1.DxfFilerRead<long>(GetImpObj());
    }

    public override unsafe Point2d ReadPoint2d()
    {
      return Module1.DxfFilerRead<Point2d>(GetImpObj());
    }

    public override unsafe Point3d ReadPoint3d()
    {
      return Module1.DxfFilerRead<Point3d>(GetImpObj());
    }

    public override unsafe Scale3d ReadScale3d()
    {
      return Module1.DxfFilerRead<Scale3d>(GetImpObj());
    }

    public override unsafe string ReadString()
    {
      return Module1.DxfFilerRead<string>(GetImpObj());
    }

    public override unsafe ushort ReadUInt16()
    {
      return Module1.DxfFilerRead<ushort>(GetImpObj());
    }

    public override unsafe uint ReadUInt32()
    {
      return Module1.DxfFilerRead<uint>(GetImpObj());
    }

    public override unsafe ulong ReadUInt64()
    {
      return Module1.DxfFilerRead<ulong>(GetImpObj());
    }

    public override unsafe Vector2d ReadVector2d()
    {
      return Module1.DxfFilerRead<Vector2d>(GetImpObj());
    }

    public override unsafe Vector3d ReadVector3d()
    {
      return Module1.DxfFilerRead<Vector3d>(GetImpObj());
    }

    public override unsafe void ReadBytes(byte[] value)
    {
      // The bytes read are copied into value from index 0. If value is longer, the rest of it
      // stays as it was; if it is shorter, Array.CopyTo throws ArgumentException.
      Module1.DxfFilerRead<byte[]>(GetImpObj()).CopyTo(value, 0);
    }

    public override unsafe bool AtSubclassData(string value)
    {
      // The subclass marker name is handed to the native check as given.
      return Module1.DxfFilerAtSubclassData(GetImpObj(), value);
    }

    public override unsafe void PushBackItem()
    {
      // The decrement is made on the filer state itself, so the next read returns the previous
      // item again.
      Module1.DxfFiler(GetImpObj()).Position--;
    }

    public override unsafe ResultBuffer ReadResultBuffer()
    {
      // The ResultBuffer is made with autoDelete true, so it owns the native buffer it wraps.
      return new ResultBuffer(new IntPtr(Module1.DxfFilerReadResBuf(GetImpObj())), true);
    }

    public override unsafe void ResetFilerStatus()
    {
      // Status 0 is what FilerStatus then reports, as the ErrorStatus whose value is 0.
      Module1.DxfFiler(GetImpObj()).Status = 0;
    }

    public override unsafe void Seek(long offset, int method)
    {
      Module1.DxfFilerSeek(GetImpObj(), offset, method);
    }

    public override unsafe bool AtEndOfFile
    {
      // A next code of -1 marks the end of the file.
      get { return Module1.DxfFilerNextCode(GetImpObj()) == -1; }
    }

    public override unsafe bool AtExtendedData
    {
      // Group codes of 1000 and up count as extended data, so a next code of 1001 counts and 999
      // does not.
      get { return Module1.DxfFilerNextCode(GetImpObj()) >= 1000; }
    }

    public override unsafe bool AtEndOfObject
    {
      // Zero and every negative code count here, so at code -1 both this and AtEndOfFile are true,
      // while at 0 only this one is.
      get { return Module1.DxfFilerNextCode(GetImpObj()) <= 0; }
    }

    public override unsafe int Precision
    {
      get { return Module1.DxfFiler(GetImpObj()).Precision; }
      set { Module1.DxfFiler(GetImpObj()).Precision = value; }
    }

    public override unsafe ErrorStatus FilerStatus
    {
      get { return (ErrorStatus)Module1.DxfFiler(GetImpObj()).Status; }
      // The ErrorStatus is stored as its int value, the same form the getter casts back.
      set { Module1.DxfFiler(GetImpObj()).Status = (int)value; }
    }

    public override unsafe FilerType FilerType
    {
      get { return (FilerType)Module1.DxfFiler(GetImpObj()).FilerType; }
    }

    public override unsafe long Position
    {
      // Position is read-only here; PushBackItem is the one member of this class that moves it.
      get { return Module1.DxfFiler(GetImpObj()).Position; }
    }

    public override unsafe FullDwgVersion DwgVersion
    {
      // Only the version number comes from the filer; the maintenance release is always 0.
      get { return new FullDwgVersion(Module1.DxfFiler(GetImpObj()).Version, (MaintenanceReleaseVersion)0); }
    }

    public override unsafe Database Database
    {
      // The wrapper is made with autoDelete false, so it does not own the filer's database.
      get { return (Database)RXObject.Create(Module1.DxfFiler(GetImpObj()).Database, false); }
    }

    public override unsafe void WriteBoolean(DxfCode opCode, bool value)
    {
      Module1.DxfFilerWrite(GetImpObj(), (int)opCode, value);
    }

    public override unsafe void WriteByte(DxfCode opCode, byte value)
    {
      Module1.DxfFilerWrite(GetImpObj(), (int)opCode, value);
    }

    public override unsafe void WriteDouble(DxfCode opCode, double value, int precision)
    {
      // The precision argument does not reach the native write; only the code and the value do, as
      // in every Write overload below that takes a precision.
      Module1.DxfFilerWrite(GetImpObj(), (int)opCode, value);
    }

    public override unsafe void WriteHandle(DxfCode opCode, Handle value)
    {
      Module1.DxfFilerWrite(GetImpObj(), (int)opCode, value);
    }

    public override unsafe void WriteInt16(DxfCode opCode, short value)
    {
      Module1.DxfFilerWrite(GetImpObj(), (int)opCode, value);
    }

    public override unsafe void WriteInt32(DxfCode opCode, int value)
    {
      Module1.DxfFilerWrite(GetImpObj(), (int)opCode, value);
    }

    public override unsafe void WriteInt64(DxfCode opCode, long value)
    {
      Module1.DxfFilerWrite(GetImpObj(), (int)opCode, value);
    }

    public override unsafe void WriteObjectId(DxfCode opCode, ObjectId value)
    {
      Module1.DxfFilerWrite(GetImpObj(), (int)opCode, value);
    }

    public override unsafe void WritePoint2d(DxfCode opCode, Point2d value, int precision)
    {
      Module1.DxfFilerWrite(GetImpObj(), (int)opCode, value);
    }

    public override unsafe void WritePoint3d(DxfCode opCode, Point3d value, int precision)
    {
      Module1.DxfFilerWrite(GetImpObj(), (int)opCode, value);
    }

    public override unsafe void WriteScale3d(DxfCode opCode, Scale3d value, int precision)
    {
      Module1.DxfFilerWrite(GetImpObj(), (int)opCode, value);
    }

    public override unsafe void WriteString(DxfCode opCode, string value)
    {
      Module1.DxfFilerWrite(GetImpObj(), (int)opCode, value);
    }

    public override unsafe void WriteUInt16(DxfCode opCode, ushort value)
    {
      Module1.DxfFilerWrite(GetImpObj(), (int)opCode, value);
    }

    public override unsafe void WriteUInt32(DxfCode opCode, uint value)
    {
      Module1.DxfFilerWrite(GetImpObj(), (int)opCode, value);
    }

    public override unsafe void WriteUInt64(DxfCode opCode, ulong value)
    {
      Module1.DxfFilerWrite(GetImpObj(), (int)opCode, value);
    }

    public override unsafe void WriteVector2d(DxfCode opCode, Vector2d value, int precision)
    {
      Module1.DxfFilerWrite(GetImpObj(), (int)opCode, value);
    }

    public override unsafe void WriteVector3d(DxfCode opCode, Vector3d value, int precision)
    {
      Module1.DxfFilerWrite(GetImpObj(), (int)opCode, value);
    }

    public override unsafe void WriteAngle(DxfCode opCode, double value, int precision)
    {
      Module1.DxfFilerWrite(GetImpObj(), (int)opCode, value);
    }

    /// <summary>
    /// A name is written the same way as WriteString writes a string, under the given code.
    /// </summary>
    public override unsafe void WriteName(DxfCode opCode, string value)
    {
      Module1.DxfFilerWrite(GetImpObj(), (int)opCode, value);
    }

    public override unsafe void WriteBytes(DxfCode opCode, byte[] chunk)
    {
      // chunk.Clone() hands over a copy, so changes the caller later makes to chunk do not alter
      // what was passed.
      Module1.DxfFilerWrite(GetImpObj(), (int)opCode, chunk.Clone());
    }

    public override unsafe void WriteResultBuffer(ResultBuffer buffer)
    {
      // The buffer's native object is passed as it is, with no copy made here.
      Module1.DxfFilerWriteResBuf(GetImpObj(), buffer.GetImpObj());
    }

    /// <summary>The stand-in's filer tells extended data by its group codes (1000 and up): the start needs no item.</summary>
    public override void WriteXDataStart()
    {
    }
  }
}
