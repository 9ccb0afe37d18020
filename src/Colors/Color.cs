/*
 * Wraps a native color object behind a managed handle, gives internal callers its pointer, and
 * routes the non-generic clone, compare, hash and string members to typed members of the same
 * class.
 */
namespace Teigha.Colors
{
  using System;
  using Teigha.Runtime;
  using Teigha.DatabaseServices;
  using System.Runtime.InteropServices;

  [Wrapper("OdCmColor")]
  public sealed partial class Color : DisposableWrapper, System.IComparable, System.ICloneable
  {
    internal unsafe OdCmColor* GetImpObj()
    {
      return (OdCmColor*)UnmanagedObject.ToPointer();
    }
    internal Color(nint unmanagedPointer, [MarshalAs(UnmanagedType.U1)] System.Boolean autoDelete)
          : base(unmanagedPointer, autoDelete)
    {
    }
    /// <summary>
    /// Pen-based color is not supported here: this getter always reports false, and PenIndex always
    /// reports 0.
    /// </summary>
    public bool IsByPen
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        return false;
      }
    }
    public short PenIndex
    {
      get
      {
        return 0;
      }
    }
    public bool HasBookName
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        // A null book name and an empty one both count as having no book name.
        return !string.IsNullOrEmpty(this.BookName);
      }
    }
    public bool HasColorName
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        return !string.IsNullOrEmpty(this.ColorName);
      }
    }
    protected object ICloneable_Clone()
    {
      return this.Clone();
    }
    /// <summary>
    /// The explicit interface members delegate through the protected helpers to the typed Clone and
    /// CompareTo.
    /// </summary>
    object System.ICloneable.Clone()
    {
      return this.ICloneable_Clone();
    }
    protected int IComparable_CompareTo(object obj)
    {
      return this.CompareTo(obj);
    }
    int System.IComparable.CompareTo(object obj)
    {
      return this.IComparable_CompareTo(obj);
    }
    public sealed override int GetHashCode()
    {
      // Hashes on the EntityColor's m_RGBM field narrowed to int, so colors with the same m_RGBM
      // value hash alike.
      return (int)this.EntityColor.m_RGBM;
    }
    public sealed override string ToString()
    {
      return this.ToString(null);
    }
  }
}
