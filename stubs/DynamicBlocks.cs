// Stand-in for the native CAD SDK: the dynamic block properties of a block reference (each a native
// property object), the arrays the wrappers read them through, and the arrays of dynamic dimension data.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

internal struct OdDbBlockReference { internal IntPtr m_state; }
internal struct OdDbDynBlockReferencePropertyArray { internal IntPtr m_state; }
internal struct OdDbDimData { internal IntPtr m_state; }

/// <summary>A smart pointer to a native dynamic block property.</summary>
internal struct OdDbDynBlockReferencePropertyPtr { internal IntPtr m_pObject; }

/// <summary>A native array of dynamic dimension data pointers: its data, with the array's length just before it.</summary>
internal unsafe struct OdDbDimDataPtrArray { internal OdDbDimData** m_pData; }

internal sealed class DynPropertyState : NativeState
{
  internal object Value;
  internal bool ReadOnly;
  internal bool Show;
  internal int UnitsType;
  internal DynPropertyState() : base("OdDbDynBlockReferenceProperty") { }
}

/// <summary>The properties of one block reference, copied into an unmanaged array of smart pointers.</summary>
internal sealed unsafe class DynPropertyArrayState : NativeState
{
  internal OdDbDynBlockReferencePropertyPtr* Items;
  internal int Count;
  internal DynPropertyArrayState() : base("OdDbDynBlockReferencePropertyArray") { }
}

internal static unsafe partial class Module1
{
  /// <summary>The dynamic properties of each block reference, by its address.</summary>
  private static readonly Dictionary<IntPtr, List<IntPtr>> s_dynamicProperties = new Dictionary<IntPtr, List<IntPtr>>();

  internal static void AddDynamicProperty(OdDbBlockReference* reference, DynPropertyState property)
  {
    List<IntPtr> properties;
    if (!s_dynamicProperties.TryGetValue((IntPtr)reference, out properties))
      s_dynamicProperties[(IntPtr)reference] = properties = new List<IntPtr>();
    properties.Add((IntPtr)NewNative(property));
  }

  internal static DynPropertyState DynamicProperty(OdDbBlockReference* reference, int index)
  {
    return State<DynPropertyState>((void*)s_dynamicProperties[(IntPtr)reference][index]);
  }

  internal static OdDbDynBlockReferencePropertyArray* NewDynPropertyArray(OdDbBlockReference* reference)
  {
    List<IntPtr> properties;
    s_dynamicProperties.TryGetValue((IntPtr)reference, out properties);
    var array = new DynPropertyArrayState { Count = properties == null ? 0 : properties.Count };
    array.Items = (OdDbDynBlockReferencePropertyPtr*)@new((ulong)(array.Count * sizeof(OdDbDynBlockReferencePropertyPtr)));
    for (int i = 0; i < array.Count; i++)
      array.Items[i].m_pObject = properties[i];
    return (OdDbDynBlockReferencePropertyArray*)NewNative(array);
  }

  internal static int DynPropertyArrayLength(OdDbDynBlockReferencePropertyArray* array)
  {
    return State<DynPropertyArrayState>(array).Count;
  }

  internal static void DynPropertyArrayRelease(OdDbDynBlockReferencePropertyArray* array)
  {
    delete(State<DynPropertyArrayState>(array).Items);
    OdRxObjectRelease((OdRxObject*)array);
  }

  /// <summary>The property at the index of the array.</summary>
  internal static OdDbDynBlockReferencePropertyPtr* DynPropertyArrayAt(OdDbDynBlockReferencePropertyArray* array, uint index)
  {
    DynPropertyArrayState state = State<DynPropertyArrayState>(array);
    if (index >= (uint)state.Count)
      throw new ArgumentOutOfRangeException("index");
    return state.Items + index;
  }

  private static DynPropertyState DynProperty(OdDbDynBlockReferencePropertyPtr property)
  {
    return State<DynPropertyState>((void*)property.m_pObject);
  }

  /// <summary>The type code of the property's value.</summary>
  internal static short DbDynBlockReferenceProperty_GetPropertyTypeCode(OdDbDynBlockReferencePropertyPtr property)
  {
    return (short)Type.GetTypeCode(DynProperty(property).Value?.GetType());
  }

  internal static bool DbDynBlockReferenceProperty_GetReadOnly(OdDbDynBlockReferencePropertyPtr property) { return DynProperty(property).ReadOnly; }
  internal static bool DbDynBlockReferenceProperty_GetShow(OdDbDynBlockReferencePropertyPtr property) { return DynProperty(property).Show; }
  internal static int DbDynBlockReferenceProperty_GetUnitsType(OdDbDynBlockReferencePropertyPtr property) { return DynProperty(property).UnitsType; }

  /// <summary>Sets the property's value, converted to the type the property holds; a read-only property or a
  /// value of another kind is refused.</summary>
  internal static void DbDynBlockReferenceProperty_SetValue(object value, OdDbDynBlockReferencePropertyPtr property)
  {
    DynPropertyState state = DynProperty(property);
    if (state.ReadOnly || value == null)
      throw new Teigha.Runtime.Exception(Teigha.Runtime.ErrorStatus.InvalidInput);
    try
    {
      state.Value = state.Value == null ? value : Convert.ChangeType(value, state.Value.GetType(), System.Globalization.CultureInfo.InvariantCulture);
    }
    catch (System.Exception e) when (e is InvalidCastException || e is FormatException || e is OverflowException)
    {
      throw new Teigha.Runtime.Exception(Teigha.Runtime.ErrorStatus.InvalidInput);
    }
  }

  /// <summary>A new, empty array of dynamic dimension data.</summary>
  internal static OdDbDimDataPtrArray* NewDimDataArray()
  {
    var array = (OdDbDimDataPtrArray*)@new((ulong)sizeof(OdDbDimDataPtrArray));
    array->m_pData = null;
    return array;
  }

  internal static int DimDataArrayLength(OdDbDimDataPtrArray* array)
  {
    return array->m_pData == null ? 0 : ArrayHeader(array->m_pData)->m_nLength;
  }

  /// <summary>Appends a new native dimension data object to the array; returns it.</summary>
  internal static OdDbDimData* DimDataArrayAppendNew(OdDbDimDataPtrArray* array)
  {
    int length = DimDataArrayLength(array);
    array->m_pData = (OdDbDimData**)ArrayResize(array->m_pData, sizeof(IntPtr), length + 1);
    return array->m_pData[length] = (OdDbDimData*)NewNative(new NativeState("OdDbDimData"));
  }

  internal static OdDbDimData** DimDataArrayData(OdDbDimDataPtrArray* array)
  {
    return array->m_pData;
  }
}
