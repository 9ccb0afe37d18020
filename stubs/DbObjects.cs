// Stand-in for the native CAD SDK: iterators over what a database object owns, hyperlink collections,
// text alignment, and the DWG filer, each holding its own state.
using System;
using System.Collections.Generic;

internal struct OdDbSymbolTableIterator { internal IntPtr m_state; }
internal struct OdDbObjectIterator { internal IntPtr m_state; }
internal struct OdDbHyperlink { internal IntPtr m_state; }
internal struct OdDbHyperlinkCollection { internal IntPtr m_state; }
internal struct OdDbGraphNode { internal IntPtr m_state; }

internal sealed class IteratorState : NativeState
{
  internal readonly List<IntPtr> Items = new List<IntPtr>();
  internal int Index;
  internal IteratorState(string className) : base(className) { }
}

internal sealed class HyperlinkCollectionState : NativeState
{
  internal readonly List<IntPtr> Links = new List<IntPtr>();
  internal HyperlinkCollectionState() : base("OdDbHyperlinkCollection") { }
}

internal sealed class DwgFilerState : FilerState<object>
{
  internal DwgFilerState() : base("OdDbDwgFiler") { }
}

internal static unsafe partial class Module1
{
  /// <summary>A new iterator over the objects that the given database object owns.</summary>
  internal static void* NewOwnedIterator(void* owner, string className)
  {
    DbObjectState state = Obj(owner);
    int index = state.Database.Objects.IndexOf((IntPtr)owner);
    var iterator = new IteratorState(className);
    foreach (IntPtr p in state.Database.Objects)
      if (Obj((void*)p).Owner == index)
        iterator.Items.Add(p);
    return NewNative(iterator);
  }

  /// <summary>Starts the iterator (when before the first item) or steps it; false once it is done.</summary>
  internal static bool IteratorNext(void* iterator, ref bool beforeFirst, bool skipErased)
  {
    IteratorState state = State<IteratorState>(iterator);
    if (beforeFirst)
      state.Index = -1;
    beforeFirst = false;
    do
      state.Index++;
    while (skipErased && state.Index < state.Items.Count && Obj((void*)state.Items[state.Index]).Erased);
    return state.Index < state.Items.Count;
  }

  internal static IntPtr IteratorObjectId(void* iterator)
  {
    IteratorState state = State<IteratorState>(iterator);
    return state.Items[state.Index];
  }

  internal static int HyperlinkCollectionCount(OdDbHyperlinkCollection* links)
  {
    return State<HyperlinkCollectionState>(links).Links.Count;
  }

  internal static OdDbHyperlink* HyperlinkCollectionItem(OdDbHyperlinkCollection* links, int index)
  {
    return (OdDbHyperlink*)State<HyperlinkCollectionState>(links).Links[index];
  }

  internal static void HyperlinkCollectionInsertAt(OdDbHyperlinkCollection* links, int index, OdDbHyperlink* link)
  {
    State<HyperlinkCollectionState>(links).Links.Insert(index, (IntPtr)link);
  }

  internal static void HyperlinkCollectionRemoveAt(OdDbHyperlinkCollection* links, int index)
  {
    State<HyperlinkCollectionState>(links).Links.RemoveAt(index);
  }

  internal static int TextGetMode(OdDbText* text, string mode)
  {
    return (int)Obj(text).Number(mode);
  }

  internal static void TextSetMode(OdDbText* text, string mode, int value)
  {
    Obj(text).SetNumber(mode, value);
  }

  internal static T DwgFilerRead<T>(OdDbDwgFiler* filer)
  {
    DwgFilerState state = State<DwgFilerState>(filer);
    return (T)state.Items[state.Position++];
  }

  internal static void DwgFilerWrite(OdDbDwgFiler* filer, object value)
  {
    State<DwgFilerState>(filer).Write(value is byte[] bytes ? bytes.Clone() : value);
  }

  internal static void DwgFilerSeek(OdDbDwgFiler* filer, long offset, int method)
  {
    State<DwgFilerState>(filer).Seek(offset, method);
  }

  internal static DwgFilerState DwgFiler(OdDbDwgFiler* filer)
  {
    return State<DwgFilerState>(filer);
  }
}

internal struct OdDbAbstractViewTableRecord { internal IntPtr m_state; }
internal struct OdFileDependencyManager { internal IntPtr m_state; }

internal static unsafe partial class Module1
{
  /// <summary>The full path of a file that exists, searched as given and beside the database's drawing; else "".</summary>
  internal static string HostAppServicesFindFile(OdDbHostAppServices* services, string fileName, OdDbDatabase* database, int hint)
  {
    // The hint is ignored, and only the name as given and the drawing's folder are tried. The
    // SDK's findFile also searches further places, chosen in part by the hint.
    if (System.IO.File.Exists(fileName))
      return System.IO.Path.GetFullPath(fileName);
    string folder = database == null ? "" : System.IO.Path.GetDirectoryName(Db(database).FileName);
    string beside = string.IsNullOrEmpty(folder) ? null : System.IO.Path.Combine(folder, fileName);
    return beside != null && System.IO.File.Exists(beside) ? System.IO.Path.GetFullPath(beside) : "";
  }
}

internal sealed class FileDependencyManagerState : NativeState
{
  internal readonly List<Teigha.DatabaseServices.FileDependencyInfo> Entries = new List<Teigha.DatabaseServices.FileDependencyInfo>();
  internal FileDependencyManagerState() : base("OdFileDependencyManager") { }
}

internal static unsafe partial class Module1
{
  /// <summary>The 1-based index of the entry for the feature and file, or 0.</summary>
  internal static int FileDependencyFind(OdFileDependencyManager* manager, string feature, string fullFileName)
  {
    List<Teigha.DatabaseServices.FileDependencyInfo> entries = State<FileDependencyManagerState>(manager).Entries;
    int i = entries.FindIndex(e => e.mpFeature == feature && e.mpFullFileName == fullFileName);
    return i + 1;
  }

  internal static bool FileDependencyGetEntry(OdFileDependencyManager* manager, int index, out Teigha.DatabaseServices.FileDependencyInfo info)
  {
    List<Teigha.DatabaseServices.FileDependencyInfo> entries = State<FileDependencyManagerState>(manager).Entries;
    bool found = index >= 1 && index <= entries.Count;
    info = found ? entries[index - 1] : default(Teigha.DatabaseServices.FileDependencyInfo);
    return found;
  }
}
