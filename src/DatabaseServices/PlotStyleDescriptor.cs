/*
 * Pairs a plot style object id with its plot style name type; two descriptors are equal only when
 * both match, and a descriptor prints as (id,type).
 */
namespace Teigha.DatabaseServices
{
  using Teigha.Colors;
  using System.Runtime.InteropServices;

  public struct PlotStyleDescriptor
  {
    internal ObjectId PlotId;
    internal PlotStyleNameType PlotStyleType;
    public PlotStyleDescriptor(Teigha.DatabaseServices.ObjectId id, Teigha.DatabaseServices.PlotStyleNameType type)
    {
      this.PlotId = id;
      this.PlotStyleType = type;
    }
    public override System.Int32 GetHashCode()
    {
      // Hashes on the id alone, narrowed to int, so descriptors that differ only in type get the
      // same hash.
      return (int)this.PlotId.m_id;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public static System.Boolean operator ==(
      Teigha.DatabaseServices.PlotStyleDescriptor a, Teigha.DatabaseServices.PlotStyleDescriptor b)
    {
      return a.PlotId == b.PlotId && a.PlotStyleType == b.PlotStyleType;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public static System.Boolean operator !=(
      Teigha.DatabaseServices.PlotStyleDescriptor a, Teigha.DatabaseServices.PlotStyleDescriptor b)
    {
      return !(a == b);
    }
    public string ToString(System.IFormatProvider provider)
    {
      return string.Format(provider, "({0},{1})", new object[] { PlotId, PlotStyleType });
    }
    public override string ToString()
    {
      return ToString(null);
    }
    /// <summary>
    /// Read-only accessors over the two fields set by the constructor.
    /// </summary>
    public Teigha.DatabaseServices.ObjectId Id
    {
      get
      {
        return this.PlotId;
      }
    }
    public Teigha.DatabaseServices.PlotStyleNameType Type
    {
      get
      {
        return this.PlotStyleType;
      }
    }
  }
}
