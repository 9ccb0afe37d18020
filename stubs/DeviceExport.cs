// Stand-in for the native CAD SDK: the PDF and DWF exporters' parameter structs (with their page
// parameters, page data, image and font resources and the arrays that hold them) and the DWF importer.
// The exporters themselves are not here: only the parameters they would be handed.
using System;
using System.Runtime.InteropServices;

/// <summary>An OdArray: its items in one block that grows as items are appended.</summary>
internal unsafe struct OdArray<T> where T : unmanaged
{
  internal T* data;
  internal int length;
}

/// <summary>Paper width and height and the four margins, in millimetres.</summary>
internal struct OdGsPageParams
{
  internal double paperWidth, paperHeight, leftMargin, rightMargin, topMargin, bottomMargin;
}

/// <summary>An image: the wrappers read colour depth, width and height at byte offsets 4, 8 and 12
/// (the 32-bit layout, where the path came first), so the path stands behind them.</summary>
internal struct ImageResource
{
  internal int reserved;
  internal int version;
  internal int x;
  internal int y;
  internal OdString path;
}

internal unsafe struct DwfPageData
{
  internal ImageResource thumbnail;
  internal ImageResource preview;
  internal OdArray<FontResource> fonts;

  /// <summary>A font: request, privilege and character code at byte offsets 4, 8 and 12; 24 bytes long.</summary>
  internal struct FontResource
  {
    internal int reserved;
    internal int request;
    internal int privilege;
    internal int characterCode;
    internal OdString name;
  }
}

internal unsafe struct PDFExportParams
{
  internal OdDbDatabase* db;
  internal bool useHLR;
  internal bool encodeStream;
  internal int flags;
  internal int pdfVersion;
  internal int bgColor;
  internal uint* pPalette;
  internal OdArray<OdString> excludedLayouts;
  internal OdArray<OdGsPageParams> pageParamsSet;
}

internal unsafe struct DwExportParams
{
  internal OdDbDatabase* db;
  internal bool useHLR;
  internal bool exportInvisibleLayers;
  internal bool forceInitialViewToExtents;
  internal bool skipLayerInfo;
  internal bool skipNamedViewsInfo;
  internal bool InkedArea;
  internal bool ColorMapOptimize;
  internal bool RGBToJpeg;
  internal bool forAcDsxDlg;
  internal int xsize;
  internal int ysize;
  internal int MaxPointsInPolygon;
  internal ushort MaxRasterResolution;
  internal int bgColor;
  internal uint* pPalette;
  internal int m_format;
  internal int m_version;
  internal OdArray<DwfPageData> pageDataSet;
}

internal unsafe struct Dwf3dExportParams
{
  internal OdDbDatabase* db;
  internal int xsize;
  internal int ysize;
  internal int bgColor;
  internal uint* pPalette;
  internal ImageResource thumbnail;
}

public struct OdDwfImport { internal IntPtr m_state; }

internal static unsafe partial class Module1
{
  // operator new[]
  internal static void* OperatorNewArray(uint size)
  {
    return NativeMemory.Alloc(size);
  }

  // OdString assignment
  internal static OdString* String_Assign(OdString* text, OdString* source)
  {
    OdStringSet(text, OdStringGet(source));
    return text;
  }

  /// <summary>Appends a zeroed item to the array and returns it.</summary>
  internal static T* ArrayAppend<T>(OdArray<T>* array) where T : unmanaged
  {
    // Each append reallocates to exactly one more item and frees nothing else. The SDK's OdArray
    // keeps spare capacity in a shared, reference-counted buffer.
    array->data = (T*)NativeMemory.Realloc(array->data, (nuint)((array->length + 1) * sizeof(T)));
    T* item = array->data + array->length++;
    *item = default(T);
    return item;
  }

  internal static void ArrayFree<T>(OdArray<T>* array) where T : unmanaged
  {
    NativeMemory.Free(array->data);
    array->data = null;
    array->length = 0;
  }

  // The excluded layouts: begin, end.
  internal static OdString* StringArray_Begin(OdArray<OdString>* array) { return array->data; }
  internal static OdString* StringArray_End(OdArray<OdString>* array) { return array->data + array->length; }

  // The page parameters: begin, end, append a copy.
  internal static OdGsPageParams* GsPageParamsArray_Begin(OdArray<OdGsPageParams>* array) { return array->data; }
  internal static OdGsPageParams* GsPageParamsArray_End(OdArray<OdGsPageParams>* array) { return array->data + array->length; }

  internal static void GsPageParamsArray_Append(OdArray<OdGsPageParams>* array, OdGsPageParams* pageParams)
  {
    *ArrayAppend(array) = *pageParams;
  }

  internal static void GsPageParamsAllocator_Copy(OdGsPageParams* pDestination, OdGsPageParams* pSource, uint numObjects)
  {
    for (uint i = 0; i < numObjects; i++)
      pDestination[i] = pSource[i];
  }

  internal static OdGsPageParams* NewPageParams()
  {
    var pageParams = (OdGsPageParams*)@new((ulong)sizeof(OdGsPageParams));
    GsPageParams_Construct(pageParams);
    return pageParams;
  }

  // The DWF page data: begin, end, append a copy.
  internal static DwfPageData* DwfPageDataArray_Begin(OdArray<DwfPageData>* array) { return array->data; }
  internal static DwfPageData* DwfPageDataArray_End(OdArray<DwfPageData>* array) { return array->data + array->length; }

  internal static void DwfPageDataArray_Append(OdArray<DwfPageData>* array, DwfPageData* pageData)
  {
    DwfPageData* copy = ArrayAppend(array);
    CopyImageResource(&copy->thumbnail, &pageData->thumbnail);
    CopyImageResource(&copy->preview, &pageData->preview);
    for (int i = 0; i < pageData->fonts.length; i++)
      DwfFontResourceArray_Append(&copy->fonts, pageData->fonts.data + i);
  }

  // The fonts of a page: begin, end, append a copy.
  internal static DwfPageData.FontResource* DwfFontResourceArray_Begin(OdArray<DwfPageData.FontResource>* array) { return array->data; }
  internal static DwfPageData.FontResource* DwfFontResourceArray_End(OdArray<DwfPageData.FontResource>* array) { return array->data + array->length; }

  internal static void DwfFontResourceArray_Append(OdArray<DwfPageData.FontResource>* array, DwfPageData.FontResource* font)
  {
    DwfPageData.FontResource* copy = ArrayAppend(array);
    *copy = *font;
    copy->name = default(OdString);
    String_Assign(&copy->name, &font->name);
  }

  private static void CopyImageResource(ImageResource* target, ImageResource* source)
  {
    *target = *source;
    target->path = default(OdString);
    String_Assign(&target->path, &source->path);
  }

  private static void FreeImageResource(ImageResource* image)
  {
    OdStringSet(&image->path, null);
  }

  private static void FreePageData(DwfPageData* pageData)
  {
    FreeImageResource(&pageData->thumbnail);
    FreeImageResource(&pageData->preview);
    for (int i = 0; i < pageData->fonts.length; i++)
      OdStringSet(&pageData->fonts.data[i].name, null);
    ArrayFree(&pageData->fonts);
  }

  internal static PDFExportParams* NewPDFExportParams()
  {
    return (PDFExportParams*)@new((ulong)sizeof(PDFExportParams));
  }

  internal static void DeletePDFExportParams(PDFExportParams* exportParams)
  {
    for (int i = 0; i < exportParams->excludedLayouts.length; i++)
      OdStringSet(exportParams->excludedLayouts.data + i, null);
    ArrayFree(&exportParams->excludedLayouts);
    ArrayFree(&exportParams->pageParamsSet);
    delete(exportParams);
  }

  internal static DwExportParams* NewDwExportParams()
  {
    return (DwExportParams*)@new((ulong)sizeof(DwExportParams));
  }

  internal static void DeleteDwExportParams(DwExportParams* exportParams)
  {
    for (int i = 0; i < exportParams->pageDataSet.length; i++)
      FreePageData(exportParams->pageDataSet.data + i);
    ArrayFree(&exportParams->pageDataSet);
    delete(exportParams);
  }

  internal static Dwf3dExportParams* NewDwf3dExportParams()
  {
    return (Dwf3dExportParams*)@new((ulong)sizeof(Dwf3dExportParams));
  }

  internal static void DeleteDwf3dExportParams(Dwf3dExportParams* exportParams)
  {
    FreeImageResource(&exportParams->thumbnail);
    delete(exportParams);
  }
}
