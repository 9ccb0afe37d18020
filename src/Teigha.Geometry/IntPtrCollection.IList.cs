/*
 * Maps the untyped IList members onto the typed IntPtr ones. Any value that is not a boxed IntPtr,
 * null included, becomes IntPtr.Zero, so Add("x") adds IntPtr.Zero and Contains(null) searches for
 * IntPtr.Zero.
 */
namespace Teigha.Geometry
{
  public partial class IntPtrCollection
  {
    int System.Collections.IList.Add(object value)
    {
      return Add(value as global::System.IntPtr? ?? default(global::System.IntPtr));
    }

    bool System.Collections.IList.Contains(object value)
    {
      return Contains(value as global::System.IntPtr? ?? default(global::System.IntPtr));
    }

    int System.Collections.IList.IndexOf(object value)
    {
      return IndexOf(value as global::System.IntPtr? ?? default(global::System.IntPtr));
    }

    void System.Collections.IList.Insert(int index, object value)
    {
      Insert(index, value as global::System.IntPtr? ?? default(global::System.IntPtr));
    }

    void System.Collections.IList.Remove(object value)
    {
      Remove(value as global::System.IntPtr? ?? default(global::System.IntPtr));
    }
  }
}
