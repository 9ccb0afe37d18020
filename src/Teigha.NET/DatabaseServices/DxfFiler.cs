/*
 * Defines the managed DXF filer that wraps a native OdDbDxfFiler. Every typed read, write,
 * position and status member is abstract, so a concrete subclass decides how values are decoded
 * and encoded. A few optional operations are virtual and by default throw a NotImplementedYet
 * exception unless a subclass overrides them. ImpDxfFiler is the internal concrete type, and here
 * it only adds a constructor that takes a native pointer.
 */
using System;

using Teigha.Runtime;
using Teigha.Geometry;

namespace Teigha.DatabaseServices
{
  [Wrapper("OdDbDxfFiler")]
  public abstract partial class DxfFiler : RXObject
  {
    /// <summary>
    /// Reinterprets the wrapped unmanaged handle as the native filer type, so the pointer is only
    /// meaningful while the native object is alive.
    /// </summary>
    internal unsafe OdDbDxfFiler* GetImpObj()
    { return (OdDbDxfFiler*)UnmanagedObject.ToPointer(); }

    /// <summary>
    /// Forwards the native pointer and the autoDelete flag unchanged to RXObject; this type keeps
    /// no state of its own.
    /// </summary>
    protected internal DxfFiler(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    /// <summary>
    /// By default this throws Teigha.Runtime.Exception with ErrorStatus.NotImplementedYet, so
    /// callers must use a subclass that overrides it.
    /// </summary>
    public virtual void HaltAtClassBoundaries(bool value)
    {
      throw new Teigha.Runtime.Exception(ErrorStatus.NotImplementedYet, "Unsupported method!");
    }

    /// <summary>
    /// Has no usable default and throws NotImplementedYet; a subclass must override it to return a
    /// meaningful int.
    /// </summary>
    public virtual int RewindFiler()
    {
      throw new Teigha.Runtime.Exception(ErrorStatus.NotImplementedYet, "Unsupported method!");
    }
    /// <summary>
    /// Without an override this throws, and so does the two-argument overload, because that
    /// overload routes here.
    /// </summary>
    public virtual void SetError(ErrorStatus value, string format, string[] values)
    {
      throw new Teigha.Runtime.Exception(ErrorStatus.NotImplementedYet, "Unsupported method!");
    }

    /// <summary>
    /// Delegates with ErrorStatus.BadDxfSequence as the status, so overriding only the
    /// three-argument form makes both overloads work.
    /// </summary>
    public virtual void SetError(string format, string[] values)
    {
      SetError(ErrorStatus.BadDxfSequence, format, values);
    }

    /// <summary>
    /// Throws NotImplementedYet unless a subclass overrides it.
    /// </summary>
    public virtual void WriteEmbeddedObjectStart()
    {
      throw new Teigha.Runtime.Exception(ErrorStatus.NotImplementedYet, "Unsupported method!");
    }

    public abstract bool ReadBoolean();
    public abstract byte ReadByte();
    public abstract void ReadBytes(byte[] value);
    public abstract double ReadAngle();
    public abstract double ReadDouble();
    public abstract Handle ReadHandle();
    public abstract ObjectId ReadObjectId();
    public abstract Int16 ReadInt16();
    public abstract Int32 ReadInt32();
    public abstract Int64 ReadInt64();
    public abstract Point2d ReadPoint2d();
    public abstract Point3d ReadPoint3d();
    public abstract Scale3d ReadScale3d();
    public abstract string ReadString();
    public abstract UInt16 ReadUInt16();
    public abstract UInt32 ReadUInt32();
    public abstract UInt64 ReadUInt64();
    public abstract Vector2d ReadVector2d();
    public abstract Vector3d ReadVector3d();
    public abstract bool AtSubclassData(string value);
    public abstract void PushBackItem();
    public abstract ResultBuffer ReadResultBuffer();
    public abstract void ResetFilerStatus();
    public abstract void Seek(Int64 offset, int method);

    public abstract bool AtEndOfFile { get; }
    public abstract bool AtExtendedData { get; }
    public abstract bool AtEndOfObject { get; }
    public abstract int Precision { get; set; }
    public abstract ErrorStatus FilerStatus { get; set; }
    public abstract FilerType FilerType { get; }
    public abstract Int64 Position { get; }

    /// <summary>
    /// Each write takes a DxfCode group code with its value, and the floating-point and geometric
    /// writes also take an explicit precision argument.
    /// </summary>
    public abstract void WriteBoolean(DxfCode opCode, bool value);
    public abstract void WriteByte(DxfCode opCode, byte value);
    public abstract void WriteBytes(DxfCode opCode, byte[] chunk);
    public abstract void WriteDouble(DxfCode opCode, double value, int precision);
    public abstract void WriteHandle(DxfCode opCode, Handle value);
    public abstract void WriteInt16(DxfCode opCode, Int16 value);
    public abstract void WriteInt32(DxfCode opCode, Int32 value);
    public abstract void WriteInt64(DxfCode opCode, Int64 value);
    public abstract void WriteObjectId(DxfCode opCode, ObjectId value);
    public abstract void WritePoint2d(DxfCode opCode, Point2d value, int precision);
    public abstract void WritePoint3d(DxfCode opCode, Point3d value, int precision);
    public abstract void WriteResultBuffer(ResultBuffer buffer);
    public abstract void WriteScale3d(DxfCode opCode, Scale3d value, int precision);
    public abstract void WriteString(DxfCode opCode, string value);
    public abstract void WriteUInt16(DxfCode opCode, UInt16 value);
    public abstract void WriteUInt32(DxfCode opCode, UInt32 value);
    public abstract void WriteUInt64(DxfCode opCode, UInt64 value);
    public abstract void WriteVector2d(DxfCode opCode, Vector2d value, int precision);
    public abstract void WriteVector3d(DxfCode opCode, Vector3d value, int precision);
    public abstract void WriteAngle(DxfCode opCode, double value, int precision);
    public abstract void WriteName(DxfCode opCode, string value);
    public abstract void WriteXDataStart();
  }

  internal partial class ImpDxfFiler : DxfFiler
  {
    /// <summary>
    /// Passes the pointer and ownership flag straight to DxfFiler.
    /// </summary>
    public ImpDxfFiler(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
  }
}
