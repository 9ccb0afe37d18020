/*
 * Checks that managed and native filers pass every value type through intact in both directions.
 * CallersDxfFiler and CallersDwgFiler derive from DxfFiler and DwgFiler, log each write in a list
 * and answer each read by dequeuing a preset value; NativeHost.FilerOf wraps them in a host filer
 * whose Wr and Rd calls must arrive at these overrides with the right type and group code. The
 * other tests build native filers with NewImpDxfFiler and NewImpDwgFiler, write a sequence of
 * values, seek back and read it again. Status, type, version, precision, position and database
 * queries are checked against what the logging filers report.
 */
using System;
using System.Collections.Generic;
using StandIn;
using Teigha.DatabaseServices;
using Teigha.Geometry;
using Teigha.Runtime;
using Xunit;
using TeighaException = Teigha.Runtime.Exception;

namespace TD_Mgd.Tests
{
  /// <summary>A caller's DXF filer: it keeps what is written to it and answers reads from a queue.</summary>
  class CallersDxfFiler : DxfFiler
  {
    /// <summary>
    /// Group code and value pairs in call order; Position and AtExtendedData are both computed from
    /// this list.
    /// </summary>
    public readonly List<KeyValuePair<DxfCode, object>> Written = new List<KeyValuePair<DxfCode, object>>();
    /// <summary>
    /// Each Read call dequeues the next value, so the queue must be filled in exactly the order the
    /// reads happen.
    /// </summary>
    public readonly Queue<object> ToRead = new Queue<object>();
    /// <summary>
    /// Logs calls that carry no stored value (Seek, PushBackItem, WriteXDataStart) and the
    /// precision passed to WriteDouble.
    /// </summary>
    public readonly List<string> Calls = new List<string>();
    /// <summary>
    /// May be null, in which case the host reports IntPtr.Zero as its database.
    /// </summary>
    public Database Db;
    /// <summary>
    /// The last buffer passed to WriteResultBuffer; it is kept here rather than in Written.
    /// </summary>
    public ResultBuffer Buffer;

    /// <summary>
    /// No native object is passed in; the overrides below answer every call the tests make.
    /// </summary>
    public CallersDxfFiler() : base(IntPtr.Zero, false) { }

    void Add(DxfCode code, object value) { Written.Add(new KeyValuePair<DxfCode, object>(code, value)); }
    /// <summary>
    /// The cast unboxes, so the queued value must have exactly the requested type: a boxed int
    /// queued for ReadInt16 throws InvalidCastException, and reading from an empty queue throws
    /// InvalidOperationException.
    /// </summary>
    T Next<T>() { return (T)ToRead.Dequeue(); }

    public override bool ReadBoolean() { return Next<bool>(); }
    public override byte ReadByte() { return Next<byte>(); }
    /// <summary>
    /// Copies the queued array into the caller's buffer from index 0, so the queued array must not
    /// be longer than the buffer.
    /// </summary>
    public override void ReadBytes(byte[] value) { Next<byte[]>().CopyTo(value, 0); }
    public override double ReadAngle() { return Next<double>(); }
    public override double ReadDouble() { return Next<double>(); }
    public override Handle ReadHandle() { return Next<Handle>(); }
    public override ObjectId ReadObjectId() { return Next<ObjectId>(); }
    public override short ReadInt16() { return Next<short>(); }
    public override int ReadInt32() { return Next<int>(); }
    public override long ReadInt64() { return Next<long>(); }
    public override Point2d ReadPoint2d() { return Next<Point2d>(); }
    public override Point3d ReadPoint3d() { return Next<Point3d>(); }
    public override Scale3d ReadScale3d() { return Next<Scale3d>(); }
    public override string ReadString() { return Next<string>(); }
    public override ushort ReadUInt16() { return Next<ushort>(); }
    public override uint ReadUInt32() { return Next<uint>(); }
    public override ulong ReadUInt64() { return Next<ulong>(); }
    public override Vector2d ReadVector2d() { return Next<Vector2d>(); }
    public override Vector3d ReadVector3d() { return Next<Vector3d>(); }
    /// <summary>
    /// Always false, so this filer never reports a subclass marker.
    /// </summary>
    public override bool AtSubclassData(string value) { return false; }
    public override void PushBackItem() { Calls.Add("PushBackItem"); }
    public override ResultBuffer ReadResultBuffer() { return Next<ResultBuffer>(); }
    public override void ResetFilerStatus() { FilerStatus = ErrorStatus.OK; }
    public override void Seek(long offset, int method) { Calls.Add("Seek " + offset + " " + method); }
    /// <summary>
    /// Both the end-of-file and end-of-object checks are true exactly when the read queue is empty.
    /// </summary>
    public override bool AtEndOfFile { get { return ToRead.Count == 0; } }
    /// <summary>
    /// True when the last group code written is 1000 or above, for example right after
    /// WrInt16(1071, 3); an empty list gives false.
    /// </summary>
    public override bool AtExtendedData { get { return Written.Count > 0 && (int)Written[Written.Count - 1].Key >= 1000; } }
    public override bool AtEndOfObject { get { return ToRead.Count == 0; } }
    public override int Precision { get; set; }
    public override ErrorStatus FilerStatus { get; set; }
    /// <summary>
    /// The host-side tests expect FilerType() to return this same 3.
    /// </summary>
    public override FilerType FilerType { get { return (FilerType)3; } }
    /// <summary>
    /// Counts writes only, so 17 writes make Tell() return 17, and reading does not move it.
    /// </summary>
    public override long Position { get { return Written.Count; } }
    public override FullDwgVersion DwgVersion { get { return new FullDwgVersion(Teigha.DatabaseServices.DwgVersion.vAC18, 0); } }
    public override Database Database { get { return Db; } }

    public override void WriteBoolean(DxfCode opCode, bool value) { Add(opCode, value); }
    public override void WriteByte(DxfCode opCode, byte value) { Add(opCode, value); }
    public override void WriteBytes(DxfCode opCode, byte[] chunk) { Add(opCode, chunk); }
    /// <summary>
    /// Only WriteDouble logs its precision; the other precision arguments are dropped.
    /// </summary>
    public override void WriteDouble(DxfCode opCode, double value, int precision) { Add(opCode, value); Calls.Add("precision " + precision); }
    public override void WriteHandle(DxfCode opCode, Handle value) { Add(opCode, value); }
    public override void WriteInt16(DxfCode opCode, short value) { Add(opCode, value); }
    public override void WriteInt32(DxfCode opCode, int value) { Add(opCode, value); }
    public override void WriteInt64(DxfCode opCode, long value) { Add(opCode, value); }
    public override void WriteObjectId(DxfCode opCode, ObjectId value) { Add(opCode, value); }
    public override void WritePoint2d(DxfCode opCode, Point2d value, int precision) { Add(opCode, value); }
    public override void WritePoint3d(DxfCode opCode, Point3d value, int precision) { Add(opCode, value); }
    public override void WriteResultBuffer(ResultBuffer buffer) { Buffer = buffer; }
    public override void WriteScale3d(DxfCode opCode, Scale3d value, int precision) { Add(opCode, value); }
    public override void WriteString(DxfCode opCode, string value) { Add(opCode, value); }
    public override void WriteUInt16(DxfCode opCode, ushort value) { Add(opCode, value); }
    public override void WriteUInt32(DxfCode opCode, uint value) { Add(opCode, value); }
    public override void WriteUInt64(DxfCode opCode, ulong value) { Add(opCode, value); }
    public override void WriteVector2d(DxfCode opCode, Vector2d value, int precision) { Add(opCode, value); }
    public override void WriteVector3d(DxfCode opCode, Vector3d value, int precision) { Add(opCode, value); }
    /// <summary>
    /// The value is stored as an "angle " string so that an angle can be told apart from a double
    /// in Written.
    /// </summary>
    public override void WriteAngle(DxfCode opCode, double value, int precision) { Add(opCode, "angle " + value); }
    public override void WriteName(DxfCode opCode, string value) { Add(opCode, value); }
    public override void WriteXDataStart() { Calls.Add("WriteXDataStart"); }
  }

  /// <summary>A caller's DWG filer: it keeps what is written to it and answers reads from a queue.</summary>
  class CallersDwgFiler : DwgFiler
  {
    /// <summary>
    /// Stores values without group codes; ids are stored as labelled strings, which shows which of
    /// the four id writers was called.
    /// </summary>
    public readonly List<object> Written = new List<object>();
    public readonly Queue<object> ToRead = new Queue<object>();
    public readonly List<string> Calls = new List<string>();
    public Database Db;

    public CallersDwgFiler() : base(IntPtr.Zero, false) { }

    /// <summary>
    /// Unboxes like the DXF version, so queued values must match the requested type exactly.
    /// </summary>
    T Next<T>() { return (T)ToRead.Dequeue(); }

    public override IntPtr ReadAddress() { return Next<IntPtr>(); }
    public override byte[] ReadBinaryChunk() { return Next<byte[]>(); }
    public override bool ReadBoolean() { return Next<bool>(); }
    public override byte ReadByte() { return Next<byte>(); }
    public override void ReadBytes(byte[] value) { Next<byte[]>().CopyTo(value, 0); }
    public override double ReadDouble() { return Next<double>(); }
    public override Handle ReadHandle() { return Next<Handle>(); }
    public override ObjectId ReadHardOwnershipId() { return Next<ObjectId>(); }
    public override ObjectId ReadHardPointerId() { return Next<ObjectId>(); }
    public override short ReadInt16() { return Next<short>(); }
    public override int ReadInt32() { return Next<int>(); }
    public override long ReadInt64() { return Next<long>(); }
    public override Point2d ReadPoint2d() { return Next<Point2d>(); }
    public override Point3d ReadPoint3d() { return Next<Point3d>(); }
    public override Scale3d ReadScale3d() { return Next<Scale3d>(); }
    public override ObjectId ReadSoftOwnershipId() { return Next<ObjectId>(); }
    public override ObjectId ReadSoftPointerId() { return Next<ObjectId>(); }
    public override string ReadString() { return Next<string>(); }
    public override ushort ReadUInt16() { return Next<ushort>(); }
    public override uint ReadUInt32() { return Next<uint>(); }
    public override ulong ReadUInt64() { return Next<ulong>(); }
    public override Vector2d ReadVector2d() { return Next<Vector2d>(); }
    public override Vector3d ReadVector3d() { return Next<Vector3d>(); }
    public override void ResetFilerStatus() { FilerStatus = ErrorStatus.OK; }
    public override void Seek(long offset, int method) { Calls.Add("Seek " + offset + " " + method); }
    public override void WriteAddress(IntPtr value) { Written.Add(value); }
    public override void WriteBinaryChunk(byte[] chunk) { Written.Add(chunk); }
    public override void WriteBoolean(bool value) { Written.Add(value); }
    public override void WriteByte(byte value) { Written.Add(value); }
    public override void WriteBytes(byte[] value) { Written.Add(value); }
    public override void WriteDouble(double value) { Written.Add(value); }
    public override void WriteHandle(Handle handle) { Written.Add(handle); }
    /// <summary>
    /// The label keeps the hard-owner write apart from the other three kinds even when the ids are
    /// equal.
    /// </summary>
    public override void WriteHardOwnershipId(ObjectId value) { Written.Add("hard owner " + value); }
    public override void WriteHardPointerId(ObjectId value) { Written.Add("hard pointer " + value); }
    public override void WriteInt16(short value) { Written.Add(value); }
    public override void WriteInt32(int value) { Written.Add(value); }
    public override void WriteInt64(long value) { Written.Add(value); }
    public override void WritePoint2d(Point2d value) { Written.Add(value); }
    public override void WritePoint3d(Point3d value) { Written.Add(value); }
    public override void WriteScale3d(Scale3d value) { Written.Add(value); }
    public override void WriteSoftOwnershipId(ObjectId value) { Written.Add("soft owner " + value); }
    public override void WriteSoftPointerId(ObjectId value) { Written.Add("soft pointer " + value); }
    public override void WriteString(string value) { Written.Add(value); }
    public override void WriteUInt16(ushort value) { Written.Add(value); }
    public override void WriteUInt32(uint value) { Written.Add(value); }
    public override void WriteUInt64(ulong value) { Written.Add(value); }
    public override void WriteVector2d(Vector2d value) { Written.Add(value); }
    public override void WriteVector3d(Vector3d value) { Written.Add(value); }
    public override ErrorStatus FilerStatus { get; set; }
    /// <summary>
    /// The host-side DWG test expects FilerType() to return 2.
    /// </summary>
    public override FilerType FilerType { get { return (FilerType)2; } }
    /// <summary>
    /// Counts writes only; after one WrHandle, Tell() returns 1 however many reads follow.
    /// </summary>
    public override long Position { get { return Written.Count; } }
    /// <summary>
    /// Reports vAC15, which keeps it distinct from the DXF filer's vAC18 in the version checks.
    /// </summary>
    public override FullDwgVersion DwgVersion { get { return new FullDwgVersion(Teigha.DatabaseServices.DwgVersion.vAC15, 0); } }
    public override Database Database { get { return Db; } }
  }

  [Collection("runtime")]
  public class FilersTests
  {
    /// <summary>
    /// Casts a plain int to DxfCode so the expected pairs can be written with numeric group codes.
    /// </summary>
    static KeyValuePair<DxfCode, object> Item(int code, object value) { return new KeyValuePair<DxfCode, object>((DxfCode)code, value); }

    /// <summary>
    /// Wraps a native DXF filer with true as the second argument; passing IntPtr.Zero as the
    /// database leaves its Database property null.
    /// </summary>
    static DxfFiler NewImpDxfFiler(IntPtr database, FilerType filerType = 0) { return (DxfFiler)RXObject.Create(NativeHost.NewDxfFiler(database, filerType), true); }

    static DwgFiler NewImpDwgFiler(IntPtr database, FilerType filerType = 0) { return (DwgFiler)RXObject.Create(NativeHost.NewDwgFiler(database, filerType), true); }

    [Fact]
    public void HostFilesOutThroughCallersDxfFiler()
    {
      using (new Services())
      {
        var filer = new CallersDxfFiler();
        using (HostDxfFiler host = NativeHost.FilerOf(filer))
        {
          host.WrBool(290, true);
          host.WrBytes(310, new byte[] { 1, 2, 3 });
          // A signed -2 is written through the unsigned byte path and arrives as 254, the same
          // bits.
          host.WrInt8(280, -2);
          host.WrUInt8(281, 200);
          host.WrInt16(70, -7);
          host.WrUInt16(71, 65000);
          host.WrInt32(90, -70000);
          host.WrUInt32(91, 4000000000);
          host.WrInt64(160, -5000000000);
          host.WrUInt64(161, ulong.MaxValue);
          host.WrDouble(40, 2.5, 6);
          host.WrAngle(50, 0.75, 6);
          host.WrPoint2d(10, 1, 2, 6);
          host.WrPoint3d(11, 1, 2, 3, 6);
          host.WrVector2d(12, 0, 1, 6);
          host.WrVector3d(210, 0, 0, 1, 6);
          host.WrScale3d(41, 2, 3, 4, 6);
          // Tell() is the count of Written, one entry per Wr call above.
          Assert.Equal(17UL, host.Tell());
        }
        Assert.Equal(new[]
        {
          Item(290, true), Item(310, new byte[] { 1, 2, 3 }), Item(280, (byte)254), Item(281, (byte)200), Item(70, (short)-7),
          Item(71, (ushort)65000), Item(90, -70000), Item(91, 4000000000u), Item(160, -5000000000L), Item(161, ulong.MaxValue),
          Item(40, 2.5), Item(50, "angle 0.75"), Item(10, new Point2d(1, 2)), Item(11, new Point3d(1, 2, 3)),
          Item(12, new Vector2d(0, 1)), Item(210, new Vector3d(0, 0, 1)), Item(41, new Scale3d(2, 3, 4)),
        }, filer.Written);
        // The first logged call comes from WrDouble, the only write that logs a precision.
        Assert.Equal("precision 6", filer.Calls[0]);
      }
    }

    [Fact]
    public void HostFilesInThroughCallersDxfFiler()
    {
      using (new Services())
      {
        var filer = new CallersDxfFiler();
        // The queue order matches the Rd calls below one for one, including unsigned before signed
        // for the 16-bit pair.
        foreach (object value in new object[] { true, (byte)254, (byte)200, (ushort)65000, (short)-7, 4000000000u, -70000, ulong.MaxValue, -5000000000L, 2.5, 0.75 })
          filer.ToRead.Enqueue(value);
        using (HostDxfFiler host = NativeHost.FilerOf(filer))
        {
          Assert.True(host.RdBool());
          // The queued byte 254 comes back from RdInt8 as -2.
          Assert.Equal(-2, host.RdInt8());
          Assert.Equal(200, host.RdUInt8());
          Assert.Equal(65000, host.RdUInt16());
          Assert.Equal(-7, host.RdInt16());
          Assert.Equal(4000000000u, host.RdUInt32());
          Assert.Equal(-70000, host.RdInt32());
          Assert.Equal(ulong.MaxValue, host.RdUInt64());
          Assert.Equal(-5000000000L, host.RdInt64());
          Assert.Equal(2.5, host.RdDouble());
          Assert.Equal(0.75, host.RdAngle());
          Assert.Equal(3, host.FilerType());
          // Seek is passed through with the same offset and origin, which the Calls log shows.
          host.Seek(4, 1);
          Assert.Equal(new[] { "Seek 4 1" }, filer.Calls);
        }
      }
    }

    [Fact]
    public void HostHandsOnAHandleAndAResultBufferThroughCallersDxfFiler()
    {
      using (new Services())
      {
        var filer = new CallersDxfFiler();
        using (HostDxfFiler host = NativeHost.FilerOf(filer))
        {
          // The host turns 0x2A into a Handle written with code 5; that Handle is queued again so
          // RdHandle can return the same number.
          host.WrHandle(5, 0x2A);
          // Builds a two-item buffer and passes it to WriteResultBuffer, where it lands in Buffer.
          host.WrResBuf(new KeyValuePair<int, object>(1001, "APP"), new KeyValuePair<int, object>(1070, (short)9));
          filer.ToRead.Enqueue(filer.Written[0].Value);
          Assert.Equal(0x2AUL, host.RdHandle());
        }
        Assert.Equal((DxfCode)5, filer.Written[0].Key);
        // A native filer with no database takes the buffer's items, so reading from the start
        // gives them back in order and then reaches the end.
        DxfFiler native = NewImpDxfFiler(IntPtr.Zero);
        native.WriteResultBuffer(filer.Buffer);
        native.Seek(0, 0);
        Assert.Equal("APP", native.ReadString());
        Assert.Equal(9, native.ReadInt16());
        Assert.True(native.AtEndOfFile);
        // The buffer was handed to the logging filer, so the test disposes it after use.
        filer.Buffer.Dispose();
      }
    }

    [Fact]
    public void HostAsksCallersDxfFilerForItsStateAndSteps()
    {
      using (new Services())
      {
        IntPtr database = NativeHost.NewDatabase();
        // Starts with InvalidInput so that the first status query shows the host reads the managed
        // property.
        var filer = new CallersDxfFiler { Db = (Database)RXObject.Create(database, false), FilerStatus = ErrorStatus.InvalidInput };
        // One queued item keeps both AtEOF and AtEndOfObject false.
        filer.ToRead.Enqueue(true);
        using (HostDxfFiler host = NativeHost.FilerOf(filer))
        {
          Assert.Equal((int)ErrorStatus.InvalidInput, host.FilerStatus());
          host.ResetFilerStatus();
          Assert.Equal((int)ErrorStatus.OK, host.FilerStatus());
          Assert.Equal((int)DwgVersion.vAC18, host.DwgVersion());
          Assert.Equal(database, host.Database());
          host.SetPrecision(8);
          Assert.Equal(8, host.Precision());
          Assert.False(host.AtEOF());
          Assert.False(host.AtEndOfObject());
          // Group code 1071 is at or above 1000, so AtExtendedData becomes true.
          host.WrInt16(1071, 3);
          Assert.True(host.AtExtendedData());
          host.WrXDataStart();
          host.PushBackItem();
          Assert.Equal(new[] { "WriteXDataStart", "PushBackItem" }, filer.Calls);
          // Clearing Db makes the host report IntPtr.Zero.
          filer.Db = null;
          Assert.Equal(IntPtr.Zero, host.Database());
        }
      }
    }

    [Fact]
    public void HostFilesAnEmptyByteArrayThroughCallersDwgFiler()
    {
      using (new Services())
      {
        var dwg = new CallersDwgFiler();
        // RdBytes(0) needs something to dequeue, so an empty array is queued; copying it into a
        // zero-length buffer succeeds.
        dwg.ToRead.Enqueue(new byte[0]);
        using (HostDwgFiler host = NativeHost.FilerOf(dwg))
        {
          host.WrBytes(new byte[0]);
          Assert.Empty(host.RdBytes(0));
        }
        Assert.Empty((byte[])dwg.Written[0]);
      }
    }

    [Fact]
    public void SetErrorWithoutAStatusReportsABadDxfSequence()
    {
      using (new Services())
      {
        var filer = new CallersDxfFiler();
        // Without an override, the status-less SetError throws NotImplementedYet; the subclass
        // below shows that it forwards BadDxfSequence to the overload that takes a status.
        var ex = Assert.Throws<TeighaException>(() => filer.SetError("bad {0}", new[] { "group" }));
        Assert.Equal(ErrorStatus.NotImplementedYet, ex.ErrorStatus);
        var reporting = new ErrorReportingDxfFiler();
        reporting.SetError("bad {0}", new[] { "group" });
        Assert.Equal(ErrorStatus.BadDxfSequence, reporting.FilerStatus);
      }
    }

    class ErrorReportingDxfFiler : CallersDxfFiler
    {
      /// <summary>
      /// Stores the status instead of throwing, so the forwarded value can be checked.
      /// </summary>
      public override void SetError(ErrorStatus value, string format, string[] values) { FilerStatus = value; }
    }

    [Fact]
    public void ImpDxfFilerReadsBackEveryValueTypeItWrote()
    {
      using (new Services())
      {
        IntPtr db = NativeHost.NewDatabase();
        ObjectId id = new ObjectId(NativeHost.AppendCircle(db, 1));
        var callers = new CallersDxfFiler();
        // A Handle is obtained through the host path from 0x2A so the native filer can be given
        // one to write.
        using (HostDxfFiler host = NativeHost.FilerOf(callers))
          host.WrHandle(5, 0x2A);
        var handle = (Handle)callers.Written[0].Value;
        DxfFiler filer = NewImpDxfFiler(db);
        filer.WriteBoolean((DxfCode)290, true);
        filer.WriteByte((DxfCode)280, 7);
        filer.WriteBytes((DxfCode)310, new byte[] { 4, 5 });
        filer.WriteInt16((DxfCode)70, -3);
        filer.WriteUInt16((DxfCode)71, 65000);
        filer.WriteInt32((DxfCode)90, -70000);
        filer.WriteUInt32((DxfCode)91, 4000000000);
        filer.WriteInt64((DxfCode)160, long.MinValue);
        filer.WriteUInt64((DxfCode)161, ulong.MaxValue);
        filer.WriteDouble((DxfCode)40, 1.25, 4);
        filer.WriteAngle((DxfCode)50, 0.5, 4);
        filer.WriteString((DxfCode)1, "text");
        filer.WriteName((DxfCode)2, "NAME");
        filer.WritePoint2d((DxfCode)10, new Point2d(1, 2), 4);
        filer.WritePoint3d((DxfCode)11, new Point3d(1, 2, 3), 4);
        filer.WriteVector2d((DxfCode)12, new Vector2d(0, 1), 4);
        filer.WriteVector3d((DxfCode)210, new Vector3d(0, 0, 1), 4);
        filer.WriteScale3d((DxfCode)41, new Scale3d(2, 3, 4), 4);
        filer.WriteHandle((DxfCode)5, handle);
        filer.WriteObjectId((DxfCode)330, id);
        // Twenty writes leave the position at 20.
        Assert.Equal(20, filer.Position);
        // Origin 0 seeks from the start, so the reads below begin at the first item written.
        filer.Seek(0, 0);
        Assert.True(filer.ReadBoolean());
        Assert.Equal(7, filer.ReadByte());
        var bytes = new byte[2];
        filer.ReadBytes(bytes);
        Assert.Equal(new byte[] { 4, 5 }, bytes);
        Assert.Equal(-3, filer.ReadInt16());
        Assert.Equal(65000, filer.ReadUInt16());
        Assert.Equal(-70000, filer.ReadInt32());
        Assert.Equal(4000000000u, filer.ReadUInt32());
        Assert.Equal(long.MinValue, filer.ReadInt64());
        Assert.Equal(ulong.MaxValue, filer.ReadUInt64());
        Assert.Equal(1.25, filer.ReadDouble());
        Assert.Equal(0.5, filer.ReadAngle());
        Assert.Equal("text", filer.ReadString());
        // A value written with WriteName is read back with ReadString.
        Assert.Equal("NAME", filer.ReadString());
        Assert.Equal(new Point2d(1, 2), filer.ReadPoint2d());
        Assert.Equal(new Point3d(1, 2, 3), filer.ReadPoint3d());
        Assert.Equal(new Vector2d(0, 1), filer.ReadVector2d());
        Assert.Equal(new Vector3d(0, 0, 1), filer.ReadVector3d());
        Assert.Equal(new Scale3d(2, 3, 4), filer.ReadScale3d());
        Assert.Equal(handle, filer.ReadHandle());
        Assert.Equal(id, filer.ReadObjectId());
        Assert.True(filer.AtEndOfFile);
        Assert.Equal(db, filer.Database.UnmanagedObject);
        // The native filer reports vAC21 here, unlike the vAC18 and vAC15 of the logging filers.
        Assert.Equal(DwgVersion.vAC21, filer.DwgVersion.MajorVersion);
      }
    }

    [Fact]
    public void ImpDxfFilerTellsSubclassesExtendedDataAndTheEndOfAnObject()
    {
      using (new Services())
      {
        DxfFiler filer = NewImpDxfFiler(IntPtr.Zero);
        filer.WriteString((DxfCode)100, "AcDbCircle");
        filer.WriteDouble((DxfCode)40, 2, 4);
        filer.WriteXDataStart();
        filer.WriteString((DxfCode)1001, "APP");
        filer.WriteInt16((DxfCode)1070, 5);
        filer.WriteString((DxfCode)0, "CIRCLE");
        filer.Seek(0, 0);
        // A different class name does not match; the matching call is followed by ReadDouble
        // returning 2, so the marker is passed over when it matches.
        Assert.False(filer.AtSubclassData("AcDbLine"));
        Assert.True(filer.AtSubclassData("AcDbCircle"));
        // Before the double is read the next item is not extended data; afterwards the 1001 item
        // is next, so it is.
        Assert.False(filer.AtExtendedData);
        Assert.Equal(2, filer.ReadDouble());
        Assert.True(filer.AtExtendedData);
        // Reads "APP" and pushes it back, so ReadResultBuffer starts at the 1001 item and collects
        // APP and 5.
        filer.ReadString();
        filer.PushBackItem();
        ResultBuffer xdata = filer.ReadResultBuffer();
        // The buffer stops before the code-0 item, so this is the end of the object but not of the
        // file.
        Assert.True(filer.AtEndOfObject);
        Assert.False(filer.AtEndOfFile);
        // Origin 2 counts from the end, so -1 lands on the last item, "CIRCLE".
        filer.Seek(-1, 2);
        Assert.Equal("CIRCLE", filer.ReadString());
        Assert.True(filer.AtEndOfObject);
        DxfFiler copy = NewImpDxfFiler(IntPtr.Zero);
        copy.WriteResultBuffer(xdata);
        // After two writes the position is at the end; origin 1 counts from the current position,
        // so -2 returns to the first item.
        copy.Seek(-2, 1);
        Assert.Equal("APP", copy.ReadString());
        Assert.Equal(5, copy.ReadInt16());
        Assert.Null(copy.Database);
        xdata.Dispose();
      }
    }

    [Fact]
    public void ImpFilersKeepTheirTypeAndTheirStatusUntilItIsReset()
    {
      using (new Services())
      {
        // The filer type given at construction is reported back unchanged by both kinds of native
        // filer.
        DxfFiler dxf = NewImpDxfFiler(IntPtr.Zero, (FilerType)3);
        DwgFiler dwg = NewImpDwgFiler(IntPtr.Zero, (FilerType)2);
        Assert.Equal((FilerType)3, dxf.FilerType);
        Assert.Equal((FilerType)2, dwg.FilerType);
        Assert.Equal(ErrorStatus.OK, dxf.FilerStatus);
        dxf.FilerStatus = ErrorStatus.BadDxfSequence;
        dwg.FilerStatus = ErrorStatus.InvalidInput;
        Assert.Equal(ErrorStatus.BadDxfSequence, dxf.FilerStatus);
        Assert.Equal(ErrorStatus.InvalidInput, dwg.FilerStatus);
        dxf.ResetFilerStatus();
        dwg.ResetFilerStatus();
        // A status set through the property persists until ResetFilerStatus returns it to OK.
        Assert.Equal(ErrorStatus.OK, dxf.FilerStatus);
        Assert.Equal(ErrorStatus.OK, dwg.FilerStatus);
      }
    }

    [Fact]
    public void ImpDwgFilerReadsBackEveryValueTypeItWrote()
    {
      using (new Services())
      {
        IntPtr db = NativeHost.NewDatabase();
        ObjectId a = new ObjectId(NativeHost.AppendCircle(db, 1)), b = new ObjectId(NativeHost.AppendCircle(db, 2));
        var callers = new CallersDwgFiler();
        using (HostDwgFiler host = NativeHost.FilerOf(callers))
          host.WrHandle(0x2A);
        var handle = (Handle)callers.Written[0];
        DwgFiler filer = NewImpDwgFiler(db);
        filer.WriteBoolean(true);
        filer.WriteByte(7);
        // Changing the array after WriteBytes does not change what is read back ({4, 5}), so the
        // filer does not keep a reference to the caller's array.
        var written = new byte[] { 4, 5 };
        filer.WriteBytes(written);
        written[0] = 9;
        filer.WriteBinaryChunk(new byte[] { 6 });
        filer.WriteInt16(-3);
        filer.WriteUInt16(65000);
        filer.WriteInt32(-70000);
        filer.WriteUInt32(4000000000);
        filer.WriteInt64(long.MinValue);
        filer.WriteUInt64(ulong.MaxValue);
        filer.WriteDouble(1.25);
        filer.WriteString("text");
        filer.WriteAddress(new IntPtr(12345));
        filer.WritePoint2d(new Point2d(1, 2));
        filer.WritePoint3d(new Point3d(1, 2, 3));
        filer.WriteVector2d(new Vector2d(0, 1));
        filer.WriteVector3d(new Vector3d(0, 0, 1));
        filer.WriteScale3d(new Scale3d(2, 3, 4));
        filer.WriteHandle(handle);
        filer.WriteSoftOwnershipId(a);
        filer.WriteHardOwnershipId(b);
        filer.WriteSoftPointerId(b);
        filer.WriteHardPointerId(a);
        filer.Seek(0, 0);
        Assert.True(filer.ReadBoolean());
        Assert.Equal(7, filer.ReadByte());
        var bytes = new byte[2];
        filer.ReadBytes(bytes);
        Assert.Equal(new byte[] { 4, 5 }, bytes);
        Assert.Equal(new byte[] { 6 }, filer.ReadBinaryChunk());
        Assert.Equal(-3, filer.ReadInt16());
        Assert.Equal(65000, filer.ReadUInt16());
        Assert.Equal(-70000, filer.ReadInt32());
        Assert.Equal(4000000000u, filer.ReadUInt32());
        Assert.Equal(long.MinValue, filer.ReadInt64());
        Assert.Equal(ulong.MaxValue, filer.ReadUInt64());
        Assert.Equal(1.25, filer.ReadDouble());
        Assert.Equal("text", filer.ReadString());
        Assert.Equal(new IntPtr(12345), filer.ReadAddress());
        Assert.Equal(new Point2d(1, 2), filer.ReadPoint2d());
        Assert.Equal(new Point3d(1, 2, 3), filer.ReadPoint3d());
        Assert.Equal(new Vector2d(0, 1), filer.ReadVector2d());
        Assert.Equal(new Vector3d(0, 0, 1), filer.ReadVector3d());
        Assert.Equal(new Scale3d(2, 3, 4), filer.ReadScale3d());
        Assert.Equal(handle, filer.ReadHandle());
        Assert.Equal(a, filer.ReadSoftOwnershipId());
        Assert.Equal(b, filer.ReadHardOwnershipId());
        Assert.Equal(b, filer.ReadSoftPointerId());
        Assert.Equal(a, filer.ReadHardPointerId());
        // Twenty-three items were written and all of them read, and the position is 23 after the
        // reads.
        Assert.Equal(23, filer.Position);
        Assert.Equal(db, filer.Database.UnmanagedObject);
        Assert.Equal(DwgVersion.vAC21, filer.DwgVersion.MajorVersion);
      }
    }

    [Fact]
    public void HostFilesOutThroughCallersDwgFiler()
    {
      using (new Services())
      {
        IntPtr db = NativeHost.NewDatabase();
        IntPtr a = NativeHost.AppendCircle(db, 1), b = NativeHost.AppendCircle(db, 2);
        var filer = new CallersDwgFiler();
        using (HostDwgFiler host = NativeHost.FilerOf(filer))
        {
          host.WrBool(true);
          host.WrBytes(new byte[] { 1, 2 });
          // The signed -2 is stored as the byte 254.
          host.WrInt8(-2);
          host.WrUInt8(200);
          host.WrInt16(-7);
          host.WrInt32(-70000);
          host.WrInt64(-5000000000);
          host.WrAddress(new IntPtr(99));
          host.WrDouble(2.5);
          // Each id kind reaches its own override, which the labelled strings in the expected list
          // show.
          host.WrSoftOwnershipId(a);
          host.WrHardOwnershipId(b);
          host.WrSoftPointerId(a);
          host.WrHardPointerId(b);
          host.WrPoint2d(1, 2);
          host.WrPoint3d(1, 2, 3);
          host.WrVector2d(0, 1);
          host.WrVector3d(0, 0, 1);
          host.WrScale3d(2, 3, 4);
        }
        Assert.Equal(new object[]
        {
          true, new byte[] { 1, 2 }, (byte)254, (byte)200, (short)-7, -70000, -5000000000L, new IntPtr(99), 2.5,
          "soft owner " + new ObjectId(a), "hard owner " + new ObjectId(b), "soft pointer " + new ObjectId(a), "hard pointer " + new ObjectId(b),
          new Point2d(1, 2), new Point3d(1, 2, 3), new Vector2d(0, 1), new Vector3d(0, 0, 1), new Scale3d(2, 3, 4),
        }, filer.Written);
      }
    }

    [Fact]
    public void HostFilesInThroughCallersDwgFiler()
    {
      using (new Services())
      {
        IntPtr db = NativeHost.NewDatabase();
        IntPtr a = NativeHost.AppendCircle(db, 1), b = NativeHost.AppendCircle(db, 2);
        // The preset WasErased status is what the host must report before ResetFilerStatus.
        var filer = new CallersDwgFiler { Db = (Database)RXObject.Create(db, false), FilerStatus = ErrorStatus.WasErased };
        using (HostDwgFiler host = NativeHost.FilerOf(filer))
        {
          // Written first so that Written[0] holds a Handle to queue, and so that Tell() later
          // returns 1.
          host.WrHandle(0x2A);
          // Queued in the order of the Rd calls below; the four id reads all dequeue an ObjectId
          // without checking its kind, so only the order matters.
          foreach (object value in new object[] { true, new byte[] { 1, 2 }, (byte)254, (byte)200, (short)-7, -70000, -5000000000L, 2.5, new IntPtr(99), filer.Written[0],
            new ObjectId(a), new ObjectId(b), new ObjectId(b), new ObjectId(a) })
            filer.ToRead.Enqueue(value);
          Assert.True(host.RdBool());
          // RdBytes(2) copies the queued two-byte array into a buffer of length 2.
          Assert.Equal(new byte[] { 1, 2 }, host.RdBytes(2));
          Assert.Equal(-2, host.RdInt8());
          Assert.Equal(200, host.RdUInt8());
          Assert.Equal(-7, host.RdInt16());
          Assert.Equal(-70000, host.RdInt32());
          Assert.Equal(-5000000000L, host.RdInt64());
          Assert.Equal(2.5, host.RdDouble());
          Assert.Equal(new IntPtr(99), host.RdAddress());
          Assert.Equal(0x2AUL, host.RdHandle());
          Assert.Equal(a, host.RdSoftOwnershipId());
          Assert.Equal(b, host.RdHardOwnershipId());
          // This reads the hard pointer before the soft pointer, matching b then a in the queue.
          Assert.Equal(b, host.RdHardPointerId());
          Assert.Equal(a, host.RdSoftPointerId());
          Assert.Equal(2, host.FilerType());
          Assert.Equal(1u, host.Tell());
          host.Seek(3, 0);
          Assert.Equal(new[] { "Seek 3 0" }, filer.Calls);
          Assert.Equal((int)ErrorStatus.WasErased, host.FilerStatus());
          host.ResetFilerStatus();
          Assert.Equal((int)ErrorStatus.OK, host.FilerStatus());
          Assert.Equal((int)DwgVersion.vAC15, host.DwgVersion());
          Assert.Equal(db, host.Database());
        }
      }
    }
  }
}
