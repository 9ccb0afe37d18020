/*
 * Compares, hashes and prints object ids by their native pointer alone, and opens the object that
 * an id names. GetObject asks the native side to open the object, turns any result other than eOk
 * into a Teigha.Runtime.Exception, and wraps the opened pointer as a DBObject with autoDelete
 * false.
 */
using System;
using System.Runtime.InteropServices;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
  /// <summary>
  /// Identifies an object of a drawing database: a pointer to the native object's id stub.
  /// </summary>
  [Wrapper("OdDbObjectId")]
  public partial struct ObjectId
  {
    internal IntPtr m_id;

    public ObjectId(IntPtr value)
    {
      m_id = value;
    }

    /// <summary>
    /// A default id has a zero pointer, so IsNull is true for it.
    /// </summary>
    public static ObjectId Null { get { return new ObjectId(); } }

    public bool IsNull
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get { return m_id == IntPtr.Zero; }
    }

    public static bool operator ==(ObjectId a, ObjectId b)
    {
      return a.m_id == b.m_id;
    }

    public static bool operator !=(ObjectId a, ObjectId b)
    {
      return a.m_id != b.m_id;
    }

    public override bool Equals(object obj)
    {
      // A boxed id with the same pointer is equal; null or any other type is not.
      return obj is ObjectId && (ObjectId)obj == this;
    }

    public override int GetHashCode()
    {
      return m_id.GetHashCode();
    }

    /// <summary>
    /// Opens the object this id names and wraps it.
    /// </summary>
    public unsafe DBObject GetObject(OpenMode mode, [MarshalAs(UnmanagedType.U1)] bool openErased, [MarshalAs(UnmanagedType.U1)] bool forceOpenOnLockedLayer)
    {
      OdDbObject* obj;
      OdResult result = Module1.OpenObject(m_id, (OdDb.OpenMode)mode, openErased, &obj);
      if (result != OdResult.eOk)
        throw new Teigha.Runtime.Exception((ErrorStatus)result);
      return (DBObject)RXObject.Create(new IntPtr(obj), false);
    }

    public override string ToString()
    {
      // Prints the pointer as a decimal number, so a pointer of 0x10 gives (16).
      return "(" + m_id.ToInt64() + ")";
    }
  }
}
