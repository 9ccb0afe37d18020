/*
 * Implements each read and write of the filer with two generic native calls keyed by the C# type:
 * DwgFilerRead<T> returns the next value as T, and DwgFilerWrite is passed the value itself.
 * Status, filer type and position are read from the native filer object, which is fetched again on
 * each access. Because the type is the only key, methods that differ in meaning but share a type
 * make identical native calls; the four id kinds and the two byte-array writers are examples.
 */
using System;
using Teigha.Geometry;

namespace Teigha.DatabaseServices
{
  /// <summary>
  /// A filer the native side hands in: each call forwards to the native filer.
  /// </summary>
  internal partial class ImpDwgFiler
  {
    /// <summary>
    /// Returns the address as an IntPtr value; nothing is dereferenced here.
    /// </summary>
    public override unsafe IntPtr ReadAddress()
    {
      return Module1.DwgFilerRead<IntPtr>(GetImpObj());
    }

    /// <summary>
    /// The caller gives no length; the array has whatever size the native read returns.
    /// </summary>
    public override unsafe byte[] ReadBinaryChunk()
    {
      return Module1.DwgFilerRead<byte[]>(GetImpObj());
    }

    public override unsafe bool ReadBoolean()
    {
      return Module1.DwgFilerRead<bool>(GetImpObj());
    }

    public override unsafe byte ReadByte()
    {
      return Module1.DwgFilerRead<byte>(GetImpObj());
    }

    /// <summary>
    /// Reads a whole array and copies it to the start of value. A 4-byte read into a 10-byte buffer
    /// fills positions 0 to 3 and leaves the rest unchanged, while a read longer than value makes
    /// CopyTo throw ArgumentException.
    /// </summary>
    public override unsafe void ReadBytes(byte[] value)
    {
      Module1.DwgFilerRead<byte[]>(GetImpObj()).CopyTo(value, 0);
    }

    public override unsafe double ReadDouble()
    {
      return Module1.DwgFilerRead<double>(GetImpObj());
    }

    /// <summary>
    /// The handle is read as its own type, not as an ObjectId.
    /// </summary>
    public override unsafe Handle ReadHandle()
    {
      return Module1.DwgFilerRead<Handle>(GetImpObj());
    }

    /// <summary>
    /// Nothing here tells the id kinds apart, so callers must read ids in the same order they were
    /// written.
    /// </summary>
    public override unsafe ObjectId ReadHardOwnershipId()
    {
      return Module1.DwgFilerRead<ObjectId>(GetImpObj());
    }

    public override unsafe ObjectId ReadHardPointerId()
    {
      return Module1.DwgFilerRead<ObjectId>(GetImpObj());
    }

    public override unsafe short ReadInt16()
    {
      return Module1.DwgFilerRead<short>(GetImpObj());
    }

    public override unsafe int ReadInt32()
    {
      return Module1.DwgFilerRead<int>(GetImpObj());
    }

    public override unsafe long ReadInt64()
    {
      return Module1.DwgFilerRead<long>(GetImpObj());
    }

    public override unsafe Point2d ReadPoint2d()
    {
      return Module1.DwgFilerRead<Point2d>(GetImpObj());
    }

    public override unsafe Point3d ReadPoint3d()
    {
      return Module1.DwgFilerRead<Point3d>(GetImpObj());
    }

    public override unsafe Scale3d ReadScale3d()
    {
      return Module1.DwgFilerRead<Scale3d>(GetImpObj());
    }

    public override unsafe ObjectId ReadSoftOwnershipId()
    {
      return Module1.DwgFilerRead<ObjectId>(GetImpObj());
    }

    public override unsafe ObjectId ReadSoftPointerId()
    {
      return Module1.DwgFilerRead<ObjectId>(GetImpObj());
    }

    public override unsafe string ReadString()
    {
      return Module1.DwgFilerRead<string>(GetImpObj());
    }

    public override unsafe ushort ReadUInt16()
    {
      return Module1.DwgFilerRead<ushort>(GetImpObj());
    }

    public override unsafe uint ReadUInt32()
    {
      return Module1.DwgFilerRead<uint>(GetImpObj());
    }

    public override unsafe ulong ReadUInt64()
    {
      return Module1.DwgFilerRead<ulong>(GetImpObj());
    }

    public override unsafe Vector2d ReadVector2d()
    {
      return Module1.DwgFilerRead<Vector2d>(GetImpObj());
    }

    public override unsafe Vector3d ReadVector3d()
    {
      return Module1.DwgFilerRead<Vector3d>(GetImpObj());
    }

    /// <summary>
    /// Has the same effect as setting FilerStatus to the ErrorStatus whose value is 0.
    /// </summary>
    public override unsafe void ResetFilerStatus()
    {
      Module1.DwgFiler(GetImpObj()).Status = 0;
    }

    /// <summary>
    /// The offset and method go to the native seek unchanged; method is a raw code and is not
    /// checked here.
    /// </summary>
    public override unsafe void Seek(long offset, int method)
    {
      Module1.DwgFilerSeek(GetImpObj(), offset, method);
    }

    public override unsafe void WriteAddress(IntPtr value)
    {
      Module1.DwgFilerWrite(GetImpObj(), value);
    }

    /// <summary>
    /// Uses the same call as WriteBytes, so a chunk and a plain byte array are written the same
    /// way.
    /// </summary>
    public override unsafe void WriteBinaryChunk(byte[] chunk)
    {
      Module1.DwgFilerWrite(GetImpObj(), chunk);
    }

    public override unsafe void WriteBoolean(bool value)
    {
      Module1.DwgFilerWrite(GetImpObj(), value);
    }

    public override unsafe void WriteByte(byte value)
    {
      Module1.DwgFilerWrite(GetImpObj(), value);
    }

    public override unsafe void WriteBytes(byte[] value)
    {
      Module1.DwgFilerWrite(GetImpObj(), value);
    }

    public override unsafe void WriteDouble(double value)
    {
      Module1.DwgFilerWrite(GetImpObj(), value);
    }

    /// <summary>
    /// The handle is passed as its own type, matching ReadHandle.
    /// </summary>
    public override unsafe void WriteHandle(Handle handle)
    {
      Module1.DwgFilerWrite(GetImpObj(), handle);
    }

    public override unsafe void WriteHardOwnershipId(ObjectId value)
    {
      Module1.DwgFilerWrite(GetImpObj(), value);
    }

    public override unsafe void WriteHardPointerId(ObjectId value)
    {
      Module1.DwgFilerWrite(GetImpObj(), value);
    }

    public override unsafe void WriteInt16(short value)
    {
      Module1.DwgFilerWrite(GetImpObj(), value);
    }

    public override unsafe void WriteInt32(int value)
    {
      Module1.DwgFilerWrite(GetImpObj(), value);
    }

    public override unsafe void WriteInt64(long value)
    {
      Module1.DwgFilerWrite(GetImpObj(), value);
    }

    public override unsafe void WritePoint2d(Point2d value)
    {
      Module1.DwgFilerWrite(GetImpObj(), value);
    }

    public override unsafe void WritePoint3d(Point3d value)
    {
      Module1.DwgFilerWrite(GetImpObj(), value);
    }

    public override unsafe void WriteScale3d(Scale3d value)
    {
      Module1.DwgFilerWrite(GetImpObj(), value);
    }

    public override unsafe void WriteSoftOwnershipId(ObjectId value)
    {
      Module1.DwgFilerWrite(GetImpObj(), value);
    }

    public override unsafe void WriteSoftPointerId(ObjectId value)
    {
      Module1.DwgFilerWrite(GetImpObj(), value);
    }

    public override unsafe void WriteString(string value)
    {
      Module1.DwgFilerWrite(GetImpObj(), value);
    }

    public override unsafe void WriteUInt16(ushort value)
    {
      Module1.DwgFilerWrite(GetImpObj(), value);
    }

    public override unsafe void WriteUInt32(uint value)
    {
      Module1.DwgFilerWrite(GetImpObj(), value);
    }

    public override unsafe void WriteUInt64(ulong value)
    {
      Module1.DwgFilerWrite(GetImpObj(), value);
    }

    public override unsafe void WriteVector2d(Vector2d value)
    {
      Module1.DwgFilerWrite(GetImpObj(), value);
    }

    public override unsafe void WriteVector3d(Vector3d value)
    {
      Module1.DwgFilerWrite(GetImpObj(), value);
    }

    /// <summary>
    /// The native filer keeps the status as an int. The getter casts it to ErrorStatus and the
    /// setter casts it back, so any int value round-trips, whether it has a name or not.
    /// </summary>
    public override unsafe Teigha.Runtime.ErrorStatus FilerStatus
    {
      get { return (Teigha.Runtime.ErrorStatus)Module1.DwgFiler(GetImpObj()).Status; }
      set { Module1.DwgFiler(GetImpObj()).Status = (int)value; }
    }

    /// <summary>
    /// Read-only; the native filer type is cast straight to FilerType.
    /// </summary>
    public override unsafe FilerType FilerType
    {
      get { return (FilerType)Module1.DwgFiler(GetImpObj()).FilerType; }
    }

    /// <summary>
    /// Fetched from the native filer on every access and never cached.
    /// </summary>
    public override unsafe long Position
    {
      get { return Module1.DwgFiler(GetImpObj()).Position; }
    }
  }
}
