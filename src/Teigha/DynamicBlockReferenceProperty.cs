using System.Runtime.InteropServices;
using Teigha.Runtime;
using Teigha.Geometry;

namespace Teigha.DatabaseServices
{
  #region DynamicBlockReferenceProperty
  [Wrapper("OdDbDynBlockReferenceProperty")]
  public sealed partial class DynamicBlockReferenceProperty
  {
    private int mIndex;

    internal DynamicBlockReferenceProperty(DynamicBlockReferencePropertyCollection collection, int index)
    {
      mIndex = index;
      mpArray = collection;
    }

    public unsafe short PropertyTypeCode
    {
      get
      {
        return (short)Module1.pah(*Module1.iqk(mpArray.GetImpObj(), (uint)mIndex));
      }
    }

    public unsafe bool ReadOnly
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        return Module1.pai(*Module1.iqk(mpArray.GetImpObj(), (uint)mIndex));
      }
    }

    public unsafe bool Show
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        return Module1.paj(*Module1.iqk(mpArray.GetImpObj(), (uint)mIndex));
      }
    }

    public unsafe DynamicBlockReferencePropertyUnitsType UnitsType
    {
      get
      {
        return (DynamicBlockReferencePropertyUnitsType)Module1.pam(*Module1.iqk(mpArray.GetImpObj(), (uint)mIndex));
      }
    }

    public unsafe object Value
    {
      set
      {
        yj* property = Module1.iqk(mpArray.GetImpObj(), (uint)mIndex);
        Module1.iqj(value, *property);
      }
    }
  }
  #endregion
}
