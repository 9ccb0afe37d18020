// Stand-in for the native CAD SDK: tables (row and column counts), data cell arrays, underlay layers,
// object context collections, dimension associations and the other database objects the wrappers
// wrap; each keeps its state in the stand-in.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

internal struct OdDbTable { internal IntPtr m_state; }
internal struct OdDbTableStyle { internal IntPtr m_state; }
internal struct OdDbDataCell { internal IntPtr m_state; }

/// <summary>An array of data cells: a block of pointers to the cells, kept by its state.</summary>
internal unsafe struct OdDbDataCellArray
{
  internal IntPtr m_state;

  /// <summary>The address of the i-th cell pointer.</summary>
  internal OdDbDataCell** ths(uint index)
  {
    return (OdDbDataCell**)((DataCellArrayState)GCHandle.FromIntPtr(m_state).Target).Cells + index;
  }
}

internal struct OdDbBackground { internal IntPtr m_state; }
internal struct OdDbGradientBackground { internal IntPtr m_state; }
internal struct OdDbGroundPlaneBackground { internal IntPtr m_state; }
internal struct OdDbImageBackground { internal IntPtr m_state; }
internal struct OdDbSkyBackground { internal IntPtr m_state; }
internal struct OdDbSolidBackground { internal IntPtr m_state; }
internal struct OdDbSortentsTable { internal IntPtr m_state; }
internal struct OdDbFace { internal IntPtr m_state; }
internal struct OdDbFaceRecord { internal IntPtr m_state; }
internal struct OdDbPolyFaceMeshVertex { internal IntPtr m_state; }
internal struct OdDbPolyFaceMesh { internal IntPtr m_state; }
internal struct OdDbMInsertBlock { internal IntPtr m_state; }
internal struct OdDbProxyEntity { internal IntPtr m_state; }
internal struct OdDbProxyObject { internal IntPtr m_state; }
internal struct OdDbRasterImage { internal IntPtr m_state; }
internal struct OdDbRasterImageDef { internal IntPtr m_state; }
internal struct OdDbRasterVariables { internal IntPtr m_state; }
internal struct OdDbWipeout { internal IntPtr m_state; }
internal struct OdDbGroup { internal IntPtr m_state; }
internal struct OdDbPlotSettings { internal IntPtr m_state; }
internal struct OdDbLayout { internal IntPtr m_state; }
internal struct OdDbViewport { internal IntPtr m_state; }
internal struct OdDbXrecord { internal IntPtr m_state; }
internal struct OdDbObjectContext { internal IntPtr m_state; }
internal struct OdDbAnnotationScale { internal IntPtr m_state; }
internal struct OdDbObjectContextCollection { internal IntPtr m_state; }
internal struct OdDbObjectContextCollectionIterator { internal IntPtr m_state; }
internal struct OdDbObjectContextManager { internal IntPtr m_state; }
internal struct OdDbDataLink { internal IntPtr m_state; }
internal struct OdDbTrace { internal IntPtr m_state; }
internal struct OdDbFcf { internal IntPtr m_state; }
internal struct OdDbSubDMesh { internal IntPtr m_state; }
internal struct OdDbDimAssoc { internal IntPtr m_state; }
internal struct OdDbFilteredBlockIterator { internal IntPtr m_state; }
internal struct OdDbIndex { internal IntPtr m_state; }
internal struct OdDbLayerIndex { internal IntPtr m_state; }
internal struct OdDbIndexUpdateData { internal IntPtr m_state; }
internal struct OdDbPointRef { internal IntPtr m_state; }
internal struct OdDbOsnapPointRef { internal IntPtr m_state; }
internal struct OdDbMaterial { internal IntPtr m_state; }
internal struct OdPsPlotStyleServices { internal IntPtr m_state; }
internal struct OdDbMentalRayRenderSettings { internal IntPtr m_state; }
internal struct OdDbHelix { internal IntPtr m_state; }
internal struct OdDbField { internal IntPtr m_state; }
// Public: FieldResultImp.GetImpObj() is public.
public struct OdFdFieldResult { internal IntPtr m_state; }
// A layer of an underlay: one word, the handle of its state (the copy is made in a block of that size).
internal struct OdUnderlayLayer { internal IntPtr m_state; }
internal struct OdUnderlayLayerArray { internal IntPtr m_state; }
internal struct OdUnderlayItemArray { internal IntPtr m_state; }
internal struct OdDbXrefFullSubentPath { internal IntPtr m_state; }

/// <summary>A data cell: its value as text.</summary>
internal sealed class DataCellState : NativeState
{
  internal string Value;
  internal DataCellState(string value) : base("OdDbDataCell") { Value = value; }
}

internal sealed unsafe class DataCellArrayState : NativeState
{
  internal IntPtr* Cells;
  internal int Length;
  internal DataCellArrayState() : base("OdDbDataCellArray") { }
}

internal sealed class UnderlayLayerState : NativeState
{
  internal string Name;
  internal bool On;
  internal UnderlayLayerState(string name, bool on) : base("OdUnderlayLayer") { Name = name; On = on; }
}

/// <summary>A list of native objects (underlay layers, underlay items, object contexts, the object ids of a path).</summary>
internal sealed class NativeListState : NativeState
{
  internal readonly List<IntPtr> Items = new List<IntPtr>();
  internal NativeListState(string className) : base(className) { }
}

internal static unsafe partial class Module1
{
  [System.Runtime.CompilerServices.ModuleInitializer]
  internal static void RegisterDatabaseObjects()
  {
    AddParents(
      "AcDbBlockReference", "AcDbEntity", "OdDbTable", "AcDbBlockReference", "AcDbTableStyle", "AcDbObject",
      "AcDbTableContent", "AcDbObject", "AcDbTableTemplate", "AcDbTableContent",
      "AcDbBackground", "AcDbObject", "AcDbGradientBackground", "AcDbBackground", "AcDbGroundPlaneBackground", "AcDbBackground",
      "AcDbImageBackground", "AcDbBackground", "AcDbSkyBackground", "AcDbBackground", "AcDbSolidBackground", "AcDbBackground",
      "AcDbSortentsTable", "AcDbObject", "AcDbFace", "AcDbEntity", "AcDbVertex", "AcDbEntity", "AcDbFaceRecord", "AcDbVertex",
      "AcDbPolygonMeshVertex", "AcDbVertex", "AcDbPolyFaceMeshVertex", "AcDbVertex", "AcDbPolyFaceMesh", "AcDbEntity",
      "AcDbMInsertBlock", "AcDbBlockReference", "AcDbProxyEntity", "AcDbEntity", "AcDbProxyObject", "AcDbObject",
      "AcDbImage", "AcDbEntity", "AcDbRasterImage", "AcDbImage", "AcDbWipeout", "AcDbRasterImage",
      "AcDbRasterImageDef", "AcDbObject", "AcDbRasterVariables", "AcDbObject", "AcDbGroup", "AcDbObject",
      "AcDbPlotSettings", "AcDbObject", "AcDbLayout", "AcDbPlotSettings", "AcDbViewport", "AcDbEntity", "AcDbXrecord", "AcDbObject",
      "OdDbObjectContext", "OdRxObject", "OdDbAnnotationScale", "OdDbObjectContext", "OdDbObjectContextCollection", "OdRxObject",
      "OdDbObjectContextManager", "OdRxObject", "AcDbDataLink", "AcDbObject", "AcDbDataLinkManager", "OdRxObject",
      "AcDbTrace", "AcDbEntity", "AcDbFcf", "AcDbEntity", "AcDbSubDMesh", "AcDbEntity",
      "AcDbDimAssoc", "AcDbObject", "AcDbIndex", "AcDbObject", "AcDbLayerIndex", "AcDbIndex", "AcDbSpatialIndex", "AcDbIndex",
      "AcDbPointRef", "OdRxObject", "AcDbOsnapPointRef", "AcDbPointRef", "AcDbMaterial", "AcDbObject",
      "AcDbUnderlayDefinition", "AcDbObject", "AcDbPdfDefinition", "AcDbUnderlayDefinition",
      "AcDbUnderlayReference", "AcDbEntity", "AcDbPdfReference", "AcDbUnderlayReference",
      "OdRxModule", "OdRxObject", "OdPsPlotStyleServices", "OdRxModule",
      "AcDbRenderSettings", "AcDbObject", "AcDbMentalRayRenderSettings", "AcDbRenderSettings",
      "AcDbSpline", "AcDbCurve", "AcDbHelix", "AcDbSpline", "AcDbField", "AcDbObject");
  }

  internal static int TableNumRows(OdDbTable* table) { return (int)Obj(table).Number("NumRows"); }
  internal static int TableNumColumns(OdDbTable* table) { return (int)Obj(table).Number("NumColumns"); }

  internal static OdDbDataCellArray* NewDataCellArray(string[] values)
  {
    var state = new DataCellArrayState { Length = values.Length };
    state.Cells = (IntPtr*)NativeMemory.Alloc((nuint)(Math.Max(values.Length, 1) * sizeof(IntPtr)));
    for (int i = 0; i < values.Length; i++)
      state.Cells[i] = (IntPtr)NewNative(new DataCellState(values[i]));
    return (OdDbDataCellArray*)NewNative(state);
  }

  internal static int DataCellArrayLength(OdDbDataCellArray* cells) { return State<DataCellArrayState>(cells).Length; }

  internal static OdDbDataCell* DataCellCopy(OdDbDataCell* cell)
  {
    return (OdDbDataCell*)NewNative(new DataCellState(State<DataCellState>(cell).Value));
  }

  internal static string DataCellValue(OdDbDataCell* cell) { return State<DataCellState>(cell).Value; }

  internal static bool RasterImageIsTransparent(OdDbRasterImage* image) { return Obj(image).Number("ImageTransparency") != 0; }
  internal static void RasterImageSetTransparent(OdDbRasterImage* image, bool value) { Obj(image).SetNumber("ImageTransparency", value ? 1 : 0); }

  internal static NativeListState NativeList(void* list) { return State<NativeListState>(list); }

  /// <summary>A new iterator over the contexts of the collection, before its first item.</summary>
  internal static OdDbObjectContextCollectionIterator* ObjectContextCollectionNewIterator(OdDbObjectContextCollection* collection)
  {
    var iterator = new IteratorState("OdDbObjectContextCollectionIterator");
    iterator.Items.AddRange(NativeList(collection).Items);
    return (OdDbObjectContextCollectionIterator*)NewNative(iterator);
  }

  internal static OdUnderlayLayer* UnderlayLayerArrayItem(OdUnderlayLayerArray* layers, int index) { return (OdUnderlayLayer*)NativeList(layers).Items[index]; }
  internal static void* UnderlayItemArrayItem(OdUnderlayItemArray* items, int index) { return (void*)NativeList(items).Items[index]; }

  /// <summary>Records the dimension (by its id) and the activity of the association.</summary>
  internal static void DimAssocPost(OdDbDimAssoc* dimAssoc, IntPtr dimId, IntPtr dimAssocId, bool isActive)
  {
    DbObjectState state = Obj(dimAssoc);
    state.Props["DimObjId"] = state.Database.Objects.IndexOf(dimId).ToString();
    state.Props["Active"] = isActive.ToString();
    if (dimId != IntPtr.Zero)
      Obj((void*)dimId).Props["DimAssocId"] = state.Database.Objects.IndexOf(dimAssocId).ToString();
  }

  /// <summary>Files the object ids of the path out, each under group code 331 plus the offset.</summary>
  internal static void XrefFullSubentPathDxfOut(OdDbXrefFullSubentPath* path, OdDbDxfFiler* filer, int groupCodeOffset)
  {
    foreach (IntPtr id in NativeList(path).Items)
      DxfFilerWrite(filer, 331 + groupCodeOffset, new Teigha.DatabaseServices.ObjectId(id));
  }

  internal static void DimAssocSet(OdDbDimAssoc* dimAssoc, string name, bool value) { Obj(dimAssoc).Props[name] = value.ToString(); }
}

/// <summary>Stand-in for the native helpers that construct and destroy underlay layers in place.</summary>
internal static unsafe partial class NativeMethods
{
  internal static void* @new(ulong size) { return Module1.@new(size); }

  internal static void delete(void* memory) { Module1.delete(memory); }

  internal static OdUnderlayLayer* CopyConstructUnderlayLayer(OdUnderlayLayer* memory, OdUnderlayLayer* source)
  {
    UnderlayLayerState layer = Module1.State<UnderlayLayerState>(source);
    return (OdUnderlayLayer*)Module1.Construct(memory, new UnderlayLayerState(layer.Name, layer.On));
  }

  internal static void DestructUnderlayLayer(OdUnderlayLayer* layer)
  {
    GCHandle.FromIntPtr(layer->m_state).Free();
  }
}
