/*
 * Presents a native object id array as a non-generic, growable and writable IList, reaching the
 * array through the pointer from GetImpObj.
 */
namespace Teigha.DatabaseServices
{
  using System;
  using Teigha.Runtime;
  using System.Collections;
  using System.Runtime.InteropServices;

  [Wrapper("OdDbObjectIdArray")]
  public sealed partial class ObjectIdCollection : DisposableWrapper, IList
  {
    internal unsafe OdDbObjectIdArray* GetImpObj()
    {
      return (OdDbObjectIdArray*)UnmanagedObject.ToPointer();
    }
    internal ObjectIdCollection(nint unmanagedPointer, [MarshalAs(UnmanagedType.U1)] System.Boolean autoDelete)
          : base(unmanagedPointer, autoDelete)
    {
    }
    public unsafe void Clear()
    {
      OdDbObjectIdArray* self = GetImpObj();
      OdDbObjectId* pStart = NativeMethods.ObjectIdArrayStart(self);
      // Passes the array's start and its bound to the native erase call to remove the stored ids.
      NativeMethods.ObjectIdArrayErase(self, NativeMethods.ObjectIdArrayBound(self), pStart);
    }
    public unsafe IEnumerator GetEnumerator()
    {
      // The enumerator is built over the raw native array pointer rather than over this wrapper.
      return new Teigha.DatabaseServices.ObjectIdEnumerator(new IntPtr(GetImpObj()));
    }
    bool IList.IsFixedSize
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        return false;
      }
    }
    bool IList.IsReadOnly
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        return false;
      }
    }
    bool ICollection.IsSynchronized
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        return false;
      }
    }
    object ICollection.SyncRoot
    {
      get
      {
        // SyncRoot is null, so locking on it throws ArgumentNullException.
        return null;
      }
    }
    object IList.this[int index]
    {
      get
      {
        return this[index];
      }
      set
      {
        // Unboxes to ObjectId, so a null value throws NullReferenceException and a value of any
        // other type throws InvalidCastException.
        this[index] = (ObjectId)value;
      }
    }
  }
}
