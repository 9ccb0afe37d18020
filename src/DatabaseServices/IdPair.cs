/*
 * Describes one entry of an id mapping: a source key, its mapped value, a flag for whether the
 * object was cloned, and a flag for whether its owner was translated. Equality compares all four
 * stored fields, while hashing falls back to the default value-type hash.
 */
namespace Teigha.DatabaseServices
{
  using Teigha.Runtime;
  using System.Runtime.InteropServices;

  /// <summary>
  /// Explicit offsets fix the byte layout: the key at 0, the value at 8, and the two flags as
  /// single bytes at 16 and 17.
  /// </summary>
  [StructLayout(LayoutKind.Explicit, Pack = 8)]
  [Wrapper("OdDbIdPair")]
  public struct IdPair
  {
    [FieldOffset(0)]
    internal ObjectId mKey;
    [FieldOffset(8)]
    internal ObjectId mValue;
    [FieldOffset(16)]
    internal bool mIsCloned;
    [FieldOffset(17)]
    internal bool mIsOwnerXlated;
    public IdPair(ObjectId key, ObjectId value, [MarshalAs(UnmanagedType.U1)] System.Boolean isCloned, [MarshalAs(UnmanagedType.U1)] System.Boolean isPrimary, [MarshalAs(UnmanagedType.U1)] System.Boolean isOwnerTranslated)
    {
      this.mKey = key;
      this.mValue = value;
      this.mIsCloned = isCloned;
      this.mIsOwnerXlated = isOwnerTranslated;
    }
    public override System.Int32 GetHashCode()
    {
      return base.GetHashCode();
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public static System.Boolean operator ==(Teigha.DatabaseServices.IdPair a, Teigha.DatabaseServices.IdPair b)
    {
      return a.mKey == b.mKey && a.mValue == b.mValue && a.mIsCloned == b.mIsCloned && a.mIsOwnerXlated == b.mIsOwnerXlated;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool operator !=(Teigha.DatabaseServices.IdPair a, Teigha.DatabaseServices.IdPair b)
    {
      return !(a == b);
    }
    public string ToString(System.IFormatProvider provider)
    {
      // Prints the pair followed by its flags, so a cloned pair whose owner is not translated ends
      // in (c=True,t=False).
      return string.Format(provider, "({0},{1})(c={2},t={3})", new object[] { mKey, mValue, mIsCloned, mIsOwnerXlated });
    }
    public override string ToString()
    {
      return ToString(null);
    }
    public bool IsCloned
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        return mIsCloned;
      }
    }
    public bool IsOwnerTranslated
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        return mIsOwnerXlated;
      }
    }
    public Teigha.DatabaseServices.ObjectId Key
    {
      get
      {
        return this.mKey;
      }
    }
    public Teigha.DatabaseServices.ObjectId Value
    {
      get
      {
        return this.mValue;
      }
    }
  }
}
