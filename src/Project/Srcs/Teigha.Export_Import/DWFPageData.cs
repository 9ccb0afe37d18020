/*
 * Wraps a native page-data record for DWF export, exposing its thumbnail, preview and font list.
 * The getters hand out non-owning wrappers that point straight into this record's own memory, so
 * edits made through them change the record. The setters write image fields into the embedded
 * records in place and append fonts to the native array.
 */
using System;
using Teigha.Runtime;

namespace Teigha.Export_Import {
  /// <summary>
  /// 
  /// </summary>
  [Wrapper("DwfPageData")]
  public sealed class DWFPageData : DisposableWrapper {

    /// <summary>
    /// 
    /// </summary>
    /// <param name="unmanagedPointer"></param>
    /// <param name="autoDelete"></param>
    internal DWFPageData(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete) {
    }

    /// <summary>
    /// 
    /// </summary>
    /// <returns></returns>
    unsafe internal DwfPageData* GetImpObj() {
      return (DwfPageData*)UnmanagedObject.ToPointer();
    }

    /// <summary>
    /// 
    /// </summary>
    public unsafe Teigha.Export_Import.DWFImageResource Thumbnail {
      get {
        // Passing autoDelete as false makes the wrapper a view of the embedded thumbnail that does
        // not own it.
        return new DWFImageResource(new IntPtr(&GetImpObj()->thumbnail), false);
      }
      set {
        // Writes path, size and version field by field into the existing embedded thumbnail
        // record; the Preview setter does the same for the preview record.
        Module1.String_Assign(&GetImpObj()->thumbnail.path, &value.GetImpObj()->path);
        GetImpObj()->thumbnail.x = value.GetImpObj()->x;
        GetImpObj()->thumbnail.y = value.GetImpObj()->y;
        GetImpObj()->thumbnail.version = value.GetImpObj()->version;
      }
    }

    /// <summary>
    /// 
    /// </summary>
    public unsafe Teigha.Export_Import.DWFImageResource Preview {
      get {
        return new DWFImageResource(new IntPtr(&GetImpObj()->preview), false);
      }
      set {
        Module1.String_Assign(&GetImpObj()->preview.path, &value.GetImpObj()->path);
        GetImpObj()->preview.x = value.GetImpObj()->x;
        GetImpObj()->preview.y = value.GetImpObj()->y;
        GetImpObj()->preview.version = value.GetImpObj()->version;
      }
    }

    /// <summary>
    /// 
    /// </summary>
    public unsafe Teigha.Export_Import.DwfFontResourceCollection Fonts {
      get {
        DwfPageData.FontResource* resourcePointer;
        Teigha.Export_Import.DwfFontResourceCollection resources =
          new DwfFontResourceCollection();
        // Walks the native array from its begin pointer to its end pointer and wraps each element
        // without ownership; an empty array yields an empty collection.
        resourcePointer = Module1.DwfFontResourceArray_Begin(&GetImpObj()->fonts);
        if (resourcePointer != Module1.DwfFontResourceArray_End(&GetImpObj()->fonts)) { 
          do { 
            resources.Add(new DWFFontResource(
              new System.IntPtr(resourcePointer), false));
            // Steps to the next element using a fixed 24-byte element stride.
            resourcePointer = (DwfPageData.FontResource*)((byte*)resourcePointer + 24);
          } while (resourcePointer != Module1.DwfFontResourceArray_End(&GetImpObj()->fonts));
        }
        return resources;
      }
      set {
        System.Collections.IEnumerator resourcesEnumerator = value.GetEnumerator();
        try {
          while (resourcesEnumerator.MoveNext()) {
            DWFFontResource currResource = (DWFFontResource)resourcesEnumerator.Current;
            // Appends each font to the existing native list without clearing it first, so setting
            // the same collection twice yields duplicates.
            Module1.DwfFontResourceArray_Append(&GetImpObj()->fonts, currResource.GetImpObj());
          } // End while
        } finally {
          // The finally block disposes the enumerator when it is disposable, matching what foreach
          // would do.
          IDisposable disposableResourcesEnumerator = 
            resourcesEnumerator as IDisposable;
          if (disposableResourcesEnumerator != null) {
            disposableResourcesEnumerator.Dispose();
          } // End if
        } // End try-finally
      }
    }
  } // End class DWFPageData
} // End namespace Teigha.Export_Import
