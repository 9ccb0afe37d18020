/*
 * Wraps the native 3D DWF export parameter block: output size, source database, background colour,
 * palette and thumbnail, each read or written straight through GetImpObj. Colours use the same
 * packing as the 2D parameters, with red in the low byte and alpha in the high byte. The Database
 * and Thumbnail getters return non-owning wrappers over native memory.
 */
using System;
using System.Drawing;
using Teigha.Runtime;

namespace Teigha.Export_Import {
  /// <summary>
  /// 
  /// </summary>
  [Wrapper("Dwf3dExportParams")]
  public sealed partial class mDwf3dExportParams : DisposableWrapper {
    internal unsafe uint* pal;

    /// <summary>
    /// 
    /// </summary>
    /// <returns></returns>
    unsafe internal Dwf3dExportParams* GetImpObj() {
      return (Dwf3dExportParams*)UnmanagedObject.ToPointer();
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
    public unsafe Teigha.DatabaseServices.Database Database {
      get {
        IntPtr retVal;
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
        // Unpacks 0xAABBGGRR exactly as the DWF parameters do.
        uint color = (uint)GetImpObj()->bgColor;
        return Color.FromArgb(
          (int)(byte)(color >> 24),
          (int)(byte)(color >> 0),
          (int)(byte)(color >> 8),
          (int)(byte)(color >> 16)
        );
      }
      set {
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
        // The size is signed: for lengths beyond 1073741823 it becomes -1, which the (uint) cast
        // below turns into a request for the maximum uint.
        int sizeInBytes;
        if ((uint)length <= (1073741823u)) {
          sizeInBytes = length * 4;
        } else {
          sizeInBytes = -1;
        }
        // Frees whatever block the native pPalette currently holds and then stores the new block
        // there, so the buffer is tracked only through the native struct.
        Module1.delete(GetImpObj()->pPalette);
        uint* memBlock = (uint*)Module1.OperatorNewArray((uint)sizeInBytes); 
    
        for (int i = 0; i < length; ++i) {
          (memBlock)[i] = ((uint)value[i].R | ((uint)value[i].G << 8) |
                ((uint)value[i].B << 16) | ((uint)value[i].A << 24));
        }
        GetImpObj()->pPalette = memBlock;
      }
    }

    /// <summary>
    /// 
    /// </summary>
    public unsafe Teigha.Export_Import.DWFImageResource Thumbnail {
      get {
        // Returns a non-owning view of the embedded thumbnail record.
        return new DWFImageResource(
          new IntPtr(&GetImpObj()->thumbnail), false);
      }
      set {
        // Writes each field into the existing thumbnail record in place.
        Module1.String_Assign(&GetImpObj()->thumbnail.path,
          &value.GetImpObj()->path);
        GetImpObj()->thumbnail.x = value.GetImpObj()->x;
        GetImpObj()->thumbnail.y = value.GetImpObj()->y;
        GetImpObj()->thumbnail.version = value.GetImpObj()->version;
      }
    }
  } // End class Dwf3dExportParams
} // End namespace Teigha.Export_Import
