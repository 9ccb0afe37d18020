// Stand-in for the native CAD SDK: the drawing database, the objects it holds, and its own plain
// drawing file (a real .dwg cannot be read or written here).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

/// <summary>A database-resident object; its native block is also its object id stub.</summary>
internal sealed class DbObjectState : NativeState
{
  internal DbDatabaseState Database;
  internal int Owner = -1;
  internal bool Erased;
  internal bool ModifiedForRecompute;
  internal readonly SortedDictionary<string, string> Props = new SortedDictionary<string, string>(StringComparer.Ordinal);

  internal DbObjectState(string className, DbDatabaseState database) : base(className) { Database = database; }

  internal double Number(string name)
  {
    string value;
    return Props.TryGetValue(name, out value) ? double.Parse(value, CultureInfo.InvariantCulture) : 0d;
  }

  internal void SetNumber(string name, double value)
  {
    Props[name] = value.ToString("R", CultureInfo.InvariantCulture);
    Module1.NotifyModified(this);
  }
}

internal sealed class DbDatabaseState : NativeState
{
  internal bool UndoDisabled;
  internal OdDb.DwgVersion LastSavedAsVersion = OdDb.DwgVersion.kDHL_CURRENT;
  internal OdDb.DwgVersion OriginalFileVersion = OdDb.DwgVersion.kDHL_CURRENT;
  internal OdDb.DwgVersion OriginalFileSavedByVersion = OdDb.DwgVersion.kDHL_CURRENT;
  internal IntPtr UndoController;
  internal byte[] Thumbnail;
  internal string FileName = "";
  internal readonly List<IntPtr> Objects = new List<IntPtr>();
  internal readonly SortedDictionary<string, string> DimVars = new SortedDictionary<string, string>(StringComparer.Ordinal);

  internal DbDatabaseState() : base("OdDbDatabase") { }
}

internal sealed class XrefGraphState : NativeState
{
  internal XrefGraphState() : base("OdDbXrefGraph") { }
}

internal static unsafe partial class Module1
{
  private const string DrawingHeader = "TD_Mgd stand-in drawing";

  internal static DbDatabaseState Db(OdDbDatabase* db)
  {
    return State<DbDatabaseState>(db);
  }

  internal static DbObjectState Obj(void* p)
  {
    return State<DbObjectState>(p);
  }

  /// <summary>A new database with its default tables: a block table holding model and paper space.</summary>
  internal static OdDbDatabase* NewDatabase()
  {
    var state = new DbDatabaseState();
    var db = (OdDbDatabase*)NewNative(state);
    state.UndoController = (IntPtr)NewNative(new NativeState("OdDbUndoController"));
    // Only these two dimension variables are seeded here, while the real database carries its full
    // set of dimension variables.
    state.DimVars["DIMSCALE"] = "1";
    state.DimVars["DIMTXT"] = "0.18";
    int blockTable = AppendObject(db, "AcDbBlockTable", -1);
    AppendObject(db, "AcDbBlockTableRecord", blockTable, "Name", "*Model_Space");
    AppendObject(db, "AcDbBlockTableRecord", blockTable, "Name", "*Paper_Space");
    AppendDefaultTables(db);
    NotifyDatabaseConstructed(db);
    return db;
  }

  /// <summary>Appends an object owned by the object at index owner; returns its index.</summary>
  internal static int AppendObject(OdDbDatabase* db, string className, int owner, params string[] props)
  {
    DbDatabaseState state = Db(db);
    var obj = new DbObjectState(className, state) { Owner = owner };
    for (int i = 0; i + 1 < props.Length; i += 2)
      obj.Props[props[i]] = props[i + 1];
    state.Objects.Add((IntPtr)NewNative(obj));
    NotifyAppended((OdDbObject*)state.Objects[state.Objects.Count - 1]);
    return state.Objects.Count - 1;
  }

  internal static int ModelSpaceIndex(OdDbDatabase* db)
  {
    List<IntPtr> objects = Db(db).Objects;
    for (int i = 0; i < objects.Count; i++)
    {
      string name;
      if (Obj((void*)objects[i]).Props.TryGetValue("Name", out name) && name == "*Model_Space")
        return i;
    }
    return -1;
  }

  internal static OdResult OpenObject(IntPtr id, OdDb.OpenMode mode, bool openErased, OdDbObject** result)
  {
    *result = null;
    if (id == IntPtr.Zero)
      return OdResult.eNullObjectId;
    if (Obj((void*)id).Erased && !openErased)
      return OdResult.eWasErased;
    *result = (OdDbObject*)id;
    if (mode == OdDb.OpenMode.kForWrite) NotifyOpenedForModify(*result);
    return OdResult.eOk;
  }

  /// <summary>The object's id: its native block while a database holds it, else null.</summary>
  internal static IntPtr DbObjectId(OdDbObject* obj)
  {
    var state = State<NativeState>(obj) as DbObjectState;
    return state != null && state.Database != null ? (IntPtr)obj : IntPtr.Zero;
  }

  /// <summary>
  /// The maintenance-release argument is ignored in this stub; the real getters report the
  /// maintenance release through it.
  /// </summary>
  internal static OdDb.DwgVersion DbDatabase_GetLastSavedAsVersion(OdDbDatabase* db, int maintReleaseVer) { return Db(db).LastSavedAsVersion; }
  internal static OdDb.DwgVersion DbDatabase_GetOriginalFileVersion(OdDbDatabase* db, int maintReleaseVer) { return Db(db).OriginalFileVersion; }
  internal static OdDb.DwgVersion DbDatabase_GetOriginalFileSavedByVersion(OdDbDatabase* db, int maintReleaseVer) { return Db(db).OriginalFileSavedByVersion; }

  /// <summary>The database's undo controller while it records undo, else null.</summary>
  internal static void* DbDatabase_GetUndoController(OdDbDatabase* db)
  {
    DbDatabaseState state = Db(db);
    return state.UndoDisabled ? null : (void*)state.UndoController;
  }

  internal static void DbDatabase_DisableUndoRecording(OdDbObject* db, bool disable)
  {
    State<DbDatabaseState>(db).UndoDisabled = disable;
  }

  internal static void DbDatabase_SetThumbnailBitmap(OdDbDatabase* db, void* bitmapInfo, uint size)
  {
    var bytes = new byte[size];
    new ReadOnlySpan<byte>(bitmapInfo, (int)size).CopyTo(bytes);
    Db(db).Thumbnail = bytes;
  }

  /// <summary>Copies the database's dimension variables into a dimension style record.</summary>
  internal static void DbDatabase_GetDimstyleData(OdDbDatabase* db, OdDbDimStyleTableRecord* record)
  {
    DbObjectState target = Obj(record);
    foreach (KeyValuePair<string, string> dimVar in Db(db).DimVars)
      target.Props[dimVar.Key] = dimVar.Value;
    target.ModifiedForRecompute = true;
  }

  internal static OdDbDimStyleTableRecord* NewDimStyleTableRecord()
  {
    return (OdDbDimStyleTableRecord*)NewNative(new DbObjectState("AcDbDimStyleTableRecord", null));
  }

  internal static Teigha.DatabaseServices.OdDbXrefGraph* DbXrefGraph_Construct(Teigha.DatabaseServices.OdDbXrefGraph* graph)
  {
    return (Teigha.DatabaseServices.OdDbXrefGraph*)Construct(graph, new XrefGraphState());
  }

  /// <summary>Fills the graph of the host drawing: the stand-in attaches no external references, and nothing
  /// reads the graph's nodes back, so the graph stays as made.</summary>
  internal static void DbDatabase_GetHostDwgXrefGraph(OdDbDatabase* db, Teigha.DatabaseServices.OdDbXrefGraph* graph, bool includeGhosts)
  {
  }

  /// <summary>Writes what the database holds as the stand-in's plain drawing file.</summary>
  internal static OdResult DatabaseWrite(OdDbDatabase* db, Stream stream, int saveType, OdDb.DwgVersion version, bool saveThumbnail, int dxfPrecision)
  {
    DbDatabaseState state = Db(db);
    var text = new StringBuilder();
    // In this stub the output is tab-separated text lines, whereas the real database writes a DWG
    // or DXF file chosen by the save type and version.
    text.Append(DrawingHeader).Append('\n');
    text.Append("version\t").Append(version).Append('\n');
    text.Append("savedby\t").Append(OdDb.DwgVersion.kDHL_CURRENT).Append('\n');
    text.Append("savetype\t").Append(saveType).Append('\n');
    text.Append("dxfprecision\t").Append(dxfPrecision).Append('\n');
    if (saveThumbnail && state.Thumbnail != null)
      text.Append("thumbnail\t").Append(Convert.ToBase64String(state.Thumbnail)).Append('\n');
    foreach (KeyValuePair<string, string> dimVar in state.DimVars)
      text.Append("dimvar\t").Append(dimVar.Key).Append('\t').Append(dimVar.Value).Append('\n');
    foreach (IntPtr p in state.Objects)
    {
      DbObjectState obj = Obj((void*)p);
      text.Append("object\t").Append(obj.ClassName).Append('\t').Append(obj.Owner).Append('\t').Append(obj.Erased);
      foreach (KeyValuePair<string, string> prop in obj.Props)
        text.Append('\t').Append(prop.Key).Append('=').Append(prop.Value);
      text.Append('\n');
    }
    byte[] bytes = Encoding.UTF8.GetBytes(text.ToString());
    stream.Write(bytes, 0, bytes.Length);
    state.LastSavedAsVersion = version;
    return OdResult.eOk;
  }

  internal static OdResult DatabaseWriteFile(OdDbDatabase* db, string fileName, int saveType, OdDb.DwgVersion version, bool saveThumbnail, int dxfPrecision)
  {
    using (var stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
    {
      OdResult result = DatabaseWrite(db, stream, saveType, version, saveThumbnail, dxfPrecision);
      Db(db).FileName = fileName;
      return result;
    }
  }

  /// <summary>Replaces what the database holds with a drawing file the stand-in wrote (never encrypted, so the
  /// password is not needed).</summary>
  internal static OdResult DatabaseReadFile(OdDbDatabase* db, string fileName, FileShare share, string password)
  {
    if (!File.Exists(fileName))
      return OdResult.eFileNotFound;
    string[] lines;
    using (var stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, share))
    using (var reader = new StreamReader(stream, Encoding.UTF8))
      lines = reader.ReadToEnd().Split('\n');
    // Only text written by DatabaseWrite here is accepted; the real database reads DWG files,
    // which this stub rejects with eInvalidInput.
    if (lines[0] != DrawingHeader)
      return OdResult.eInvalidInput;
    DbDatabaseState state = Db(db);
    state.Objects.Clear();
    state.DimVars.Clear();
    state.Thumbnail = null;
    foreach (string line in lines)
    {
      string[] f = line.Split('\t');
      switch (f[0])
      {
        case "version":
          state.OriginalFileVersion = state.LastSavedAsVersion = Enum.Parse<OdDb.DwgVersion>(f[1]);
          break;
        case "savedby":
          state.OriginalFileSavedByVersion = Enum.Parse<OdDb.DwgVersion>(f[1]);
          break;
        case "thumbnail":
          state.Thumbnail = Convert.FromBase64String(f[1]);
          break;
        case "dimvar":
          state.DimVars[f[1]] = f[2];
          break;
        case "object":
          var obj = new DbObjectState(f[1], state) { Owner = int.Parse(f[2], CultureInfo.InvariantCulture), Erased = bool.Parse(f[3]) };
          for (int i = 4; i < f.Length; i++)
          {
            int eq = f[i].IndexOf('=');
            obj.Props[f[i].Substring(0, eq)] = f[i].Substring(eq + 1);
          }
          state.Objects.Add((IntPtr)NewNative(obj));
          break;
      }
    }
    state.FileName = fileName;
    NotifyInitialDwgFileOpenComplete(db);
    return OdResult.eOk;
  }
}

/// <summary>Stand-in for the native circle's accessors.</summary>
internal static unsafe class CircleNative
{
  internal static double GetRadius(OdDbCircle* circle) { return Module1.Obj(circle).Number("Radius"); }
  internal static void SetRadius(OdDbCircle* circle, double radius) { Module1.Obj(circle).SetNumber("Radius", radius); }
  internal static double GetThickness(OdDbCircle* circle) { return Module1.Obj(circle).Number("Thickness"); }
  internal static void SetThickness(OdDbCircle* circle, double thickness) { Module1.Obj(circle).SetNumber("Thickness", thickness); }
}

/// <summary>Stand-in for the native dimension style record's accessors.</summary>
internal static unsafe class m_DbDimStyleTableRecord
{
  internal static bool m_DbDimStyleTableRecord_isModifiedForRecompute(OdDbDimStyleTableRecord* record)
  {
    return Module1.Obj(record).ModifiedForRecompute;
  }
}
