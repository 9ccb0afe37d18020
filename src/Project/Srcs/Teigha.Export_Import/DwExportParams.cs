/*
 * Wraps the native DWF export parameter block, giving typed get and set access to its switches,
 * sizes, target database, colours, palette, format and per-page data. Each accessor reads or
 * writes the native struct directly through GetImpObj, so nothing is cached on the managed side
 * except the palette buffer. Colours are packed as 32-bit values with red in the low byte and
 * alpha in the high byte. The Database and PageData getters return non-owning wrappers over native
 * memory, and the PageData setter appends to the native page list rather than replacing it.
 */
using System;
using System.Drawing;
using Teigha.Runtime;

namespace Teigha.Export_Import {
  /// <summary>
  /// 
  /// </summary>
  [Wrapper("DwExportParams")]
  public sealed partial class mDwfExportParams : DisposableWrapper {
    /// <summary>
    /// Palette buffer held by this wrapper: the Palette setter frees the previous one, allocates a
    /// new one and points the native pPalette at it.
    /// </summary>
    internal unsafe uint* pal;

    /// <summary>
    /// 
    /// </summary>
    /// <returns></returns>
    unsafe internal DwExportParams* GetImpObj() {
      return (DwExportParams*)UnmanagedObject.ToPointer();
    }

    /// <summary>
    /// 
    /// </summary>
    public unsafe bool UseHLR {
      get {
        return GetImpObj()->useHLR;
      }
      set {
        GetImpObj()->useHLR = value;
      }
    }

    /// <summary>
    /// 
    /// </summary>
    public unsafe bool ExportInvisibleLayers {
      get {
        return GetImpObj()->exportInvisibleLayers;
      }
      set {
        GetImpObj()->exportInvisibleLayers = value;
      }
    }

    /// <summary>
    /// 
    /// </summary>
    public unsafe bool ForceInitialViewToExtents {
      get {
        return GetImpObj()->forceInitialViewToExtents;
      }
      set {
        GetImpObj()->forceInitialViewToExtents = value;
      }
    }

    /// <summary>
    /// 
    /// </summary>
    public unsafe bool SkipLayerInfo {
      get {
        return GetImpObj()->skipLayerInfo;
      }
      set {
        GetImpObj()->skipLayerInfo = value;
      }
    }

    /// <summary>
    /// 
    /// </summary>
    public unsafe bool SkipNamedViewsInfo {
      get {
        return GetImpObj()->skipNamedViewsInfo;
      }
      set {
        GetImpObj()->skipNamedViewsInfo = value;
      }
    }

    /// <summary>
    /// 
    /// </summary>
    public unsafe bool InkedArea {
      get {
        return GetImpObj()->InkedArea;
      }
      set {
        GetImpObj()->InkedArea = value;
      }
    }

    /// <summary>
    /// 
    /// </summary>
    public unsafe bool ColorMapOptimize {
      get {
        return GetImpObj()->ColorMapOptimize;
      }
      set {
        GetImpObj()->ColorMapOptimize = value;
      }
    }

    /// <summary>
    /// 
    /// </summary>
    public unsafe bool RGBToJpeg {
      get {
        return GetImpObj()->RGBToJpeg;
      }
      set {
        GetImpObj()->RGBToJpeg = value;
      }
    }

    /// <summary>
    /// 
    /// </summary>
    public unsafe int Xsize {
      get {
        return GetImpObj()->xsize;
      }
      set {
        GetImpObj()->xsize = value;
      }
    }

    /// <summary>
    /// 
    /// </summary>
    public unsafe int Ysize {
      get {
        return GetImpObj()->ysize;
      }
      set {
        GetImpObj()->ysize = value;
      }
    }

    /// <summary>
    /// 
    /// </summary>
    public unsafe uint MaxPointsInPolygon {
      get {
        // The native field is signed, but the casts only reinterpret bits, so any uint set here
        // reads back unchanged.
        return (uint)GetImpObj()->MaxPointsInPolygon;
      }
      set {
        GetImpObj()->MaxPointsInPolygon = (int)value;
      }
    }

    /// <summary>
    /// 
    /// </summary>
    public unsafe ushort MaxRasterResolution {
      get {
        return GetImpObj()->MaxRasterResolution;
      }
      set {
        GetImpObj()->MaxRasterResolution = value;
      }
    }

    /// <summary>
    /// 
    /// </summary>
    public unsafe Teigha.DatabaseServices.Database Database {
      get {
        IntPtr retVal;
        // Wraps the native database pointer with autoDelete false, so the returned Database does
        // not own it.
        retVal = new IntPtr(GetImpObj()->db);
        return new Teigha.DatabaseServices.Database(retVal, false);
      }
      set {
        GetImpObj()->db = value.GetImpObj();
      }
    }

    /// <summary>
    /// 
    /// </summary>
    public unsafe System.Drawing.Color BackgroundColor {
      get {
        // The native layout is 0xAABBGGRR: opaque red (A 255, R 255, G 0, B 0) is stored as
        // 0xFF0000FF, and the shifts below take A from bits 24-31, R from 0-7, G from 8-15 and B
        // from 16-23.
        uint color = (uint)GetImpObj()->bgColor;
        return Color.FromArgb(
          (int)(byte)(color >> 24),
          (int)(byte)(color >> 0),
          (int)(byte)(color >> 8),
          (int)(byte)(color >> 16)
        );
      }
      set {
        // Packs in the same byte order that the getter unpacks, so colours round-trip unchanged.
        GetImpObj()->bgColor = (int)(value.R |
                 ((uint)value.G << 8) |
                 ((uint)value.B << 16) |
                 ((uint)value.A << 24));
      }
    }

    /// <summary>
    /// 
    /// </summary>
    public unsafe System.Drawing.Color[] Palette {
      set {
        // Write-only, with no getter; each element is packed the same way as BackgroundColor.
        int length = value.Length;
        
        uint sizeInBytes;
        // Up to 1073741823 elements, length * 4 fits in a uint; larger lengths request the maximum
        // uint size instead of wrapping around.
        if ((uint)length <= 1073741823u) {
          sizeInBytes = (uint)(length * 4);
        } else {
          sizeInBytes = unchecked((uint)(-1));
        }
        // Frees the buffer from the previous set before replacing it, so repeated sets keep one
        // allocation.
        Module1.delete(pal);
        pal = (uint*)Module1.OperatorNewArray(sizeInBytes);
        for (int i = 0; i < length; ++i) {
          (pal)[i] = ((uint)value[i].R | ((uint)value[i].G << 8) |
                ((uint)value[i].B << 16) | ((uint)value[i].A << 24));
        }
        // From here on, the native parameters refer to the memory held through pal.
        GetImpObj()->pPalette = pal; 
      }
    }

    /// <summary>
    /// 
    /// </summary>
    public unsafe Teigha.Export_Import.DwfFormat Format {
      get {
        // Stored as a plain int natively, so numbers with no matching name come back as unnamed
        // enum values.
        return (DwfFormat)(GetImpObj()->m_format);
      }
      set {
        GetImpObj()->m_format = (int)value;
      }
    }

    /// <summary>
    /// 
    /// </summary>
    public unsafe Teigha.Export_Import.DwfVersion Version {
      get {
        return (DwfVersion)(GetImpObj()->m_version);
      }
      set {
        GetImpObj()->m_version = (int)value;
      }
    }

    /// <summary>
    /// 
    /// </summary>
    public unsafe bool ExportInvisibleText {
      get {
        // Backed by the native forAcDsxDlg field.
        return GetImpObj()->forAcDsxDlg;
      }
      set {
        GetImpObj()->forAcDsxDlg = value;
      }
    }

    /// <summary>
    /// 
    /// </summary>
    public unsafe Teigha.Export_Import.DwfPageDataCollection PageData {
      get {
        DwfPageData* resourcePointer;
        DwfPageDataCollection resources = new DwfPageDataCollection();
        // The same walk as DWFPageData.Fonts, but the stride is sizeof(DwfPageData), and each
        // wrapper points into the native array.
        resourcePointer = Module1.DwfPageDataArray_Begin(&GetImpObj()->pageDataSet);
        if (resourcePointer != Module1.DwfPageDataArray_End(&GetImpObj()->pageDataSet)) { 
          do { 
            resources.Add(new DWFPageData(
              new System.IntPtr(resourcePointer), false));
            resourcePointer = (DwfPageData*)((byte*)resourcePointer + sizeof(DwfPageData));
          } while (resourcePointer != Module1.DwfPageDataArray_End(&GetImpObj()->pageDataSet));
        }
        return resources;
      }
      set {
        System.Collections.IEnumerator resourcesEnumerator = value.GetEnumerator();
        try {
          while (resourcesEnumerator.MoveNext()) {
            DWFPageData currResource = (DWFPageData)resourcesEnumerator.Current;
            // Appends each page to the native set and keeps the entries already there.
            Module1.DwfPageDataArray_Append(&GetImpObj()->pageDataSet, currResource.GetImpObj());
          } // End while
        } finally {
          IDisposable disposableResourcesEnumerator = 
            resourcesEnumerator as IDisposable;
          if (disposableResourcesEnumerator != null) {
            disposableResourcesEnumerator.Dispose();
          } // End if
        } // End try-finally
      }
    }
  } // End class DwExportParams
} // End namespace Teigha.Export_Import
