/*
 * Wraps the native PDF export parameter block: HLR and stream-encoding switches, target database,
 * export flags, PDF version, background colour, palette, layout names and per-page parameters.
 * Scalars are cast between enums or ints and the native fields on every access. Layouts returns a
 * fresh managed copy of the native string list, while PageParams returns non-owning wrappers into
 * the native array, and its setter appends to that array. The palette buffer is held through pal
 * and replaced on each Palette set.
 */
using System;
using System.Collections.Specialized;
using System.Drawing;
using Teigha.DatabaseServices;
using Teigha.GraphicsSystem;
using Teigha.Runtime;

namespace Teigha.Export_Import {
  /// <summary>
  /// 
  /// </summary>
  [Wrapper("PDFExportParams")]
  public sealed partial class mPDFExportParams : DisposableWrapper {
    /// <summary>
    /// Buffer behind the native pPalette, freed and reallocated by the Palette setter.
    /// </summary>
    internal unsafe uint* pal;

    /// <summary>
    /// 
    /// </summary>
    /// <returns></returns>
    unsafe internal PDFExportParams* GetImpObj() {
      return (PDFExportParams*)UnmanagedObject.ToPointer();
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
    public unsafe bool EncodeStream {
      get {
        return GetImpObj()->encodeStream;
      }
      set {
        GetImpObj()->encodeStream = value;
      }
    }

    /// <summary>
    /// 
    /// </summary>
    public unsafe Teigha.DatabaseServices.Database Database {
      get {
        return new Database(new IntPtr(GetImpObj()->db), false);
      }
      set {
        GetImpObj()->db = value.GetImpObj();
      }
    }

    /// <summary>
    /// 
    /// </summary>
    public unsafe Teigha.Export_Import.PDFExportFlags Flags {
      get {
        // The flag bits pass through as a plain int with no validation.
        return (PDFExportFlags)GetImpObj()->flags;
      }
      set {
        GetImpObj()->flags = (int)value;
      }
    }

    /// <summary>
    /// 
    /// </summary>
    public unsafe Teigha.Export_Import.PDFExportVersions Versions {
      get {
        return (PDFExportVersions)GetImpObj()->pdfVersion;
      }
      set {
        GetImpObj()->pdfVersion = (int)value;
      }
    }

    /// <summary>
    /// 
    /// </summary>
    public unsafe System.Drawing.Color BackgroundColor {
      get {
        // Packed as 0xAABBGGRR; for example, 0x80FF0000 unpacks to A 128, R 0, G 0 and B 255.
        uint color = (uint)GetImpObj()->bgColor;
        return Color.FromArgb(
          (int)(byte)(color >> 24),
          (int)(byte)(color >> 0),
          (int)(byte)(color >> 8),
          (int)(byte)(color >> 16)
        );
      }
      set {
        // The inverse of the getter: R goes to bits 0-7, G to 8-15, B to 16-23 and A to 24-31.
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
        int length = value.Length;
        
        uint sizeInBytes;
        // Caps the request at the maximum uint when length * 4 would not fit.
        if ((uint)length <= 1073741823u) {
          sizeInBytes = (uint)(length * 4);
        } else {
          sizeInBytes = unchecked((uint)(-1));
        }
        // Frees the previous buffer, so each set leaves a single allocation.
        Module1.delete(pal);
        pal = (uint*)Module1.OperatorNewArray(sizeInBytes);
        for (int i = 0; i < length; ++i) {
          (pal)[i] = ((uint)value[i].R | ((uint)value[i].G << 8) |
                ((uint)value[i].B << 16) | ((uint)value[i].A << 24));
        }
        // From here on, the native parameters read the palette from pal.
        GetImpObj()->pPalette = pal; 
      }
    }

    /// <summary>
    /// 
    /// </summary>
    public unsafe System.Collections.Specialized.StringCollection Layouts {
      // Backed by the native excludedLayouts array; each entry is copied into a new managed
      // string, so edits to the returned collection never reach the native list.
      get {
        OdString* resourcePointer;
        StringCollection resources = new StringCollection();
        resourcePointer = Module1.StringArray_Begin(&GetImpObj()->excludedLayouts);
        if (resourcePointer != Module1.StringArray_End(&GetImpObj()->excludedLayouts)) {
          do {
            // Builds the string from the character buffer, reading up to its terminating null.
            resources.Add(new string((char*)(resourcePointer->m_data)));
            resourcePointer = (OdString*)((byte*)resourcePointer + sizeof(OdString));
          } while (
            resourcePointer != Module1.StringArray_End(&GetImpObj()->excludedLayouts));
        }
        return resources;
      }
    }

    /// <summary>
    /// 
    /// </summary>
    public unsafe Teigha.GraphicsSystem.PageParamsCollection PageParams {
      get {
        OdGsPageParams* resourcePointer;
        PageParamsCollection 
          resources = new Teigha.GraphicsSystem.PageParamsCollection();
        // Walks the native page-parameter array and wraps each element without ownership; an empty
        // array gives an empty collection.
        resourcePointer = Module1.GsPageParamsArray_Begin(&GetImpObj()->pageParamsSet);
        if (resourcePointer != Module1.GsPageParamsArray_End(&GetImpObj()->pageParamsSet)) {
          do {
            resources.Add(new Teigha.GraphicsSystem.PageParams(new System.IntPtr(resourcePointer), false));
            // 48 - OdGsPageParams.sizeInBytes
            resourcePointer = (OdGsPageParams*)((byte*)resourcePointer + 48);
          } while (
             resourcePointer != Module1.GsPageParamsArray_End(&GetImpObj()->pageParamsSet));
        }
        return resources;
      }
      set {
        System.Collections.IEnumerator resourcesEnumerator =
          value.GetEnumerator();
        try {
          while (resourcesEnumerator.MoveNext()) {
            Teigha.GraphicsSystem.PageParams currResource = (Teigha.GraphicsSystem.PageParams)resourcesEnumerator.Current;
            // Appends to the native set and keeps the entries already there.
            Module1.GsPageParamsArray_Append(&GetImpObj()->pageParamsSet, currResource.GetImpObj());
          } // End while
        } finally {
          IDisposable disposableResourcesEnumerator =
            resourcesEnumerator as IDisposable;
          if (disposableResourcesEnumerator != null)
            disposableResourcesEnumerator.Dispose();
        } // End try-finally
      }
    }
  } // End class PDFExportParams
} // End namespace Teigha.Export_Import
