/*
 * Presents one property of a dynamic block reference as a view onto a position in its owning
 * collection. It stores only the collection and an index. Every getter, and the Value setter,
 * looks up the native property again through Module1.DynPropertyArrayAt before calling the
 * matching Module1 function.
 */
using System.Runtime.InteropServices;
using Teigha.Runtime;
using Teigha.Geometry;

namespace Teigha.DatabaseServices
{
  #region DynamicBlockReferenceProperty
  [Wrapper("OdDbDynBlockReferenceProperty")]
  public sealed partial class DynamicBlockReferenceProperty
  {
    /// <summary>
    /// Position in the owning collection. It is cast to uint at each lookup, so it must be zero or
    /// more.
    /// </summary>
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
        // The native type code is narrowed to short by the cast.
        return (short)Module1.DbDynBlockReferenceProperty_GetPropertyTypeCode(*Module1.DynPropertyArrayAt(mpArray.GetImpObj(), (uint)mIndex));
      }
    }

    public unsafe bool ReadOnly
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        return Module1.DbDynBlockReferenceProperty_GetReadOnly(*Module1.DynPropertyArrayAt(mpArray.GetImpObj(), (uint)mIndex));
      }
    }

    public unsafe bool Show
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        return Module1.DbDynBlockReferenceProperty_GetShow(*Module1.DynPropertyArrayAt(mpArray.GetImpObj(), (uint)mIndex));
      }
    }

    public unsafe DynamicBlockReferencePropertyUnitsType UnitsType
    {
      get
      {
        return (DynamicBlockReferencePropertyUnitsType)Module1.DbDynBlockReferenceProperty_GetUnitsType(*Module1.DynPropertyArrayAt(mpArray.GetImpObj(), (uint)mIndex));
      }
    }

    /// <summary>
    /// Value has only a setter here. It passes the boxed object and the native property to
    /// DbDynBlockReferenceProperty_SetValue.
    /// </summary>
    public unsafe object Value
    {
      set
      {
        OdDbDynBlockReferencePropertyPtr* property = Module1.DynPropertyArrayAt(mpArray.GetImpObj(), (uint)mIndex);
        Module1.DbDynBlockReferenceProperty_SetValue(value, *property);
      }
    }
  }
  #endregion
}
