// Stand-in for the native CAD SDK: the DXF filer (OdDbDxfFiler) that keeps what is filed as group codes
// and values, the database and version of the DXF and DWG filers, the result buffer (OdResBuf), and the
// native filers OdMgDxfFiler / OdMgDwgFiler through which the native side files into a managed filer:
// each holds a GCHandle to that managed filer in its second word.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

internal struct OdDbFiler
{
  internal IntPtr m_state;

  internal enum FilerType
  {
  }
}

internal struct OdDbDxfFiler { internal IntPtr m_state; }
internal struct OdDbHandle { internal ulong m_value; }
internal struct OdResBuf { internal IntPtr m_state; }
internal struct OdMgDxfFilerImpl { internal IntPtr m_state; }
internal struct OdMgDwgFilerImpl { internal IntPtr m_state; }

namespace Teigha.DatabaseServices
{
  /// <summary>The native DXF filer of a managed filer: its state, then the GCHandle of the managed filer.</summary>
  internal struct OdMgDxfFiler { internal IntPtr m_state; internal IntPtr m_owner; }

  /// <summary>The native DWG filer of a managed filer: its state, then the GCHandle of the managed filer.</summary>
  internal struct OdMgDwgFiler { internal IntPtr m_state; internal IntPtr m_owner; }
}

/// <summary>A native filer (DXF or DWG): the items filed in order, where it stands, its database and version.</summary>
internal abstract class FilerState<T> : NativeState
{
  internal readonly List<T> Items = new List<T>();
  internal int Position;
  internal int Status;
  internal int FilerType;
  internal IntPtr Database;
  internal OdDb.DwgVersion Version = OdDb.DwgVersion.kDHL_CURRENT;
  protected FilerState(string className) : base(className) { }

  internal void Write(T item)
  {
    if (Position < Items.Count)
      Items[Position] = item;
    else
      Items.Add(item);
    Position++;
  }

  /// <summary>Moves the filer: method 0 from the start, 1 from the current position, 2 from the end.</summary>
  internal void Seek(long offset, int method)
  {
    Position = (int)offset + (method == 1 ? Position : method == 2 ? Items.Count : 0);
  }
}

internal sealed class DxfFilerState : FilerState<KeyValuePair<int, object>>
{
  internal int Precision = 16;
  internal DxfFilerState() : base("OdDbDxfFiler") { }
}

/// <summary>A result buffer chain: its group codes and values in order.</summary>
internal sealed class ResBufState : NativeState
{
  internal readonly List<KeyValuePair<int, object>> Items = new List<KeyValuePair<int, object>>();
  internal ResBufState() : base("OdResBuf") { }
}

internal static unsafe partial class Module1
{
  [System.Runtime.CompilerServices.ModuleInitializer]
  internal static void RegisterFilers()
  {
    AddParents("OdDbDxfFiler", "OdRxObject");
  }

  internal static OdDbDxfFiler* NewDxfFiler(OdDbDatabase* database, int filerType)
  {
    return (OdDbDxfFiler*)NewNative(new DxfFilerState { Database = (IntPtr)database, FilerType = filerType });
  }

  internal static OdDbDwgFiler* NewDwgFiler(OdDbDatabase* database, int filerType)
  {
    return (OdDbDwgFiler*)NewNative(new DwgFilerState { Database = (IntPtr)database, FilerType = filerType });
  }

  internal static DxfFilerState DxfFiler(OdDbDxfFiler* filer)
  {
    return State<DxfFilerState>(filer);
  }

  internal static T DxfFilerRead<T>(OdDbDxfFiler* filer)
  {
    DxfFilerState state = State<DxfFilerState>(filer);
    return (T)state.Items[state.Position++].Value;
  }

  internal static void DxfFilerWrite(OdDbDxfFiler* filer, int groupCode, object value)
  {
    State<DxfFilerState>(filer).Write(new KeyValuePair<int, object>(groupCode, value));
  }

  internal static void DxfFilerSeek(OdDbDxfFiler* filer, long offset, int method)
  {
    State<DxfFilerState>(filer).Seek(offset, method);
  }

  /// <summary>The group code of the item the filer stands at, or -1 at the end.</summary>
  internal static int DxfFilerNextCode(OdDbDxfFiler* filer)
  {
    DxfFilerState state = State<DxfFilerState>(filer);
    return state.Position < state.Items.Count ? state.Items[state.Position].Key : -1;
  }

  /// <summary>Steps over a subclass marker (group 100) of the given name; false when the filer stands elsewhere.</summary>
  internal static bool DxfFilerAtSubclassData(OdDbDxfFiler* filer, string name)
  {
    DxfFilerState state = State<DxfFilerState>(filer);
    bool at = DxfFilerNextCode(filer) == 100 && (string)state.Items[state.Position].Value == name;
    if (at)
      state.Position++;
    return at;
  }

  /// <summary>Files the result buffer's items out in order.</summary>
  internal static void DxfFilerWriteResBuf(OdDbDxfFiler* filer, OdResBuf* buffer)
  {
    foreach (KeyValuePair<int, object> item in State<ResBufState>(buffer).Items)
      DxfFilerWrite(filer, item.Key, item.Value);
  }

  /// <summary>A new result buffer of the items up to the end of the object.</summary>
  internal static OdResBuf* DxfFilerReadResBuf(OdDbDxfFiler* filer)
  {
    DxfFilerState state = State<DxfFilerState>(filer);
    var buffer = new ResBufState();
    while (DxfFilerNextCode(filer) > 0)
      buffer.Items.Add(state.Items[state.Position++]);
    return (OdResBuf*)NewNative(buffer);
  }

  internal static OdResBuf* NewResBuf(IEnumerable<KeyValuePair<int, object>> items)
  {
    var buffer = new ResBufState();
    buffer.Items.AddRange(items);
    return (OdResBuf*)NewNative(buffer);
  }

  /// <summary>A native filer (OdMgDxfFiler or OdMgDwgFiler) that files into the managed filer: its second word holds a GCHandle to it.</summary>
  internal static void* NewMgFiler(string className, object filer)
  {
    var p = (IntPtr*)NewNative(new NativeState(className));
    p[1] = GCHandle.ToIntPtr(GCHandle.Alloc(filer));
    return p;
  }

  internal static void DeleteMgFiler(void* filer)
  {
    GCHandle.FromIntPtr(((IntPtr*)filer)[1]).Free();
    OdRxObjectRelease((OdRxObject*)filer);
  }

  internal static void OdMgDxfFiler_dtor(Teigha.DatabaseServices.OdMgDxfFiler* filer)
  {
    DeleteMgFiler(filer);
  }

  internal static void MgDwgFiler_Destroy(Teigha.DatabaseServices.OdMgDwgFiler* filer)
  {
    DeleteMgFiler(filer);
  }
}
