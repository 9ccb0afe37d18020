/*
 * Exercises Database and its neighbours: creating and wrapping native objects, saving in every
 * supported version and reading back, thumbnails, read errors, undo recording, transactions and
 * host application services. xUnit builds a fresh instance for each test, so the Services started
 * in the field initializer and the temporary folder last for one test and are torn down in
 * Dispose. Files a test writes go under that folder through File.
 */
using System;
using System.Drawing;
using System.IO;
using StandIn;
using Teigha.DatabaseServices;
using Teigha.Runtime;
using Xunit;
using TeighaException = Teigha.Runtime.Exception;

namespace TD_Mgd.Tests
{
  /// <summary>
  /// Tests in the runtime collection run one at a time, because starting and stopping the runtime
  /// through Services affects the whole process, as ServicesStartAndStopTheRuntime shows.
  /// </summary>
  [CollectionDefinition("runtime", DisableParallelization = true)]
  public class RuntimeCollection { }

  [Collection("runtime")]
  public class DatabaseTests : IDisposable
  {
    readonly Services m_services = new Services();
    readonly string m_folder = Directory.CreateTempSubdirectory("td_mgd").FullName;

    public void Dispose()
    {
      m_services.Dispose();
      Directory.Delete(m_folder, true);
    }

    static Database NewDatabase() => (Database)RXObject.Create(NativeHost.NewDatabase(), false);

    string File(string name) => Path.Combine(m_folder, name);

    [Fact]
    public void ServicesStartAndStopTheRuntime()
    {
      // Stops the runtime early; Dispose later calls m_services.Dispose again, so a second Dispose
      // has to be harmless.
      m_services.Dispose();
      Assert.Throws<InvalidOperationException>(() => NativeHost.NewDatabase());
      using (new Services())
        Assert.NotEqual(IntPtr.Zero, NativeHost.NewDatabase());
      // Once the inner Services scope ends the runtime is stopped again, so creating a database
      // fails as before.
      Assert.Throws<InvalidOperationException>(() => NativeHost.NewDatabase());
    }

    [Fact]
    public void CreateWrapsANativeObjectInTheWrapperOfItsClass()
    {
      IntPtr db = NativeHost.NewDatabase();
      Assert.IsType<Database>(RXObject.Create(db, false));
      Assert.IsType<Circle>(RXObject.Create(NativeHost.AppendCircle(db, 1), false));
      Assert.Equal("ImpHostApplicationServices", RXObject.Create(NativeHost.NewHostApplicationServices(), false).GetType().Name);
      Assert.Null(RXObject.Create(IntPtr.Zero, false));
    }

    [Fact]
    public void OnlyAnObjectADatabaseHoldsHasAnId()
    {
      IntPtr circle = NativeHost.AppendCircle(NativeHost.NewDatabase(), 1);
      // The id of an appended circle is built from the same native pointer the wrapper holds.
      Assert.Equal(new ObjectId(circle), ((Circle)RXObject.Create(circle, false)).Id);
      var record = new DimStyleTableRecord();
      // A record made in managed code belongs to no database, so its id is null and it is not
      // persistent.
      Assert.True(record.Id.IsNull);
      Assert.False(record.IsPersistent);
    }

    [Fact]
    public void EverySupportedSaveVersionRoundTrips()
    {
      Database db = NewDatabase();
      Assert.Equal(db.GetSupportedSaveVersions(), db.GetSupportedDxfOutVersions());
      foreach (DwgVersion version in db.GetSupportedSaveVersions())
      {
        // Every version overwrites the same file, so each read below sees only the version just
        // saved.
        db.SaveAs(File("a.dwg"), version);
        Assert.Equal(version, db.LastSavedAsVersion);
        Database copy = NewDatabase();
        copy.ReadDwgFile(File("a.dwg"), FileShare.Read, false, null);
        Assert.Equal(version, copy.OriginalFileVersion);
        Assert.Equal(version, copy.LastSavedAsVersion);
        // Whatever version is written, the file reports vAC21 as the version that saved it.
        Assert.Equal(DwgVersion.vAC21, copy.OriginalFileSavedByVersion);
      }
    }

    [Fact]
    public void SaveAsOverloadsWriteTheSameDrawing()
    {
      Database db = NewDatabase();
      NativeHost.AppendCircle(db.UnmanagedObject, 3);
      db.SaveAs(File("a.dwg"), DwgVersion.vAC15, false);
      db.SaveAs(File("b.dwg"), DwgVersion.vAC15, false, 16);
      using (var stream = new FileStream(File("c.dwg"), FileMode.Create))
        db.SaveAs(new StreamBuf(stream), DwgVersion.vAC15, false);
      // Files are compared as text: the overload taking 16 and the stream overload must write the
      // same bytes as the plain one, while SaveType.Save12 with 6 must change the output.
      Assert.Equal(System.IO.File.ReadAllText(File("a.dwg")), System.IO.File.ReadAllText(File("b.dwg")));
      Assert.Equal(System.IO.File.ReadAllText(File("a.dwg")), System.IO.File.ReadAllText(File("c.dwg")));
      db.SaveAs(File("d.dwg"), SaveType.Save12, DwgVersion.vAC15, false, 6);
      Assert.NotEqual(System.IO.File.ReadAllText(File("a.dwg")), System.IO.File.ReadAllText(File("d.dwg")));
      Database copy = NewDatabase();
      copy.ReadDwgFile(File("c.dwg"), FileOpenMode.OpenForReadAndReadShare, false, null);
      Assert.Equal(DwgVersion.vAC15, copy.OriginalFileVersion);
    }

    [Fact]
    public void ThumbnailIsSavedOnlyWhenAsked()
    {
      Database db = NewDatabase();
      using (var bitmap = new Bitmap(4, 3))
        db.ThumbnailBitmap = bitmap;
      var with = new MemoryStream();
      var without = new MemoryStream();
      db.SaveAs(new StreamBuf(with), DwgVersion.vAC18, true);
      db.SaveAs(new StreamBuf(without), DwgVersion.vAC18, false);
      // The thumbnail must add more than 40 + 4 × 3 × 4 = 88 bytes, the last product matching the
      // 4 by 3 bitmap's pixel count times four.
      Assert.True(with.Length > without.Length + 40 + 4 * 3 * 4);
    }

    [Fact]
    public void ReadingFailsForAMissingFileAndAForeignOne()
    {
      Database db = NewDatabase();
      var missing = Assert.Throws<TeighaException>(() => db.ReadDwgFile(File("none.dwg"), FileShare.Read, false, null));
      Assert.Equal(ErrorStatus.FileNotFound, missing.ErrorStatus);
      // A file holding only this short text exists but is not a drawing, so reading it fails with
      // InvalidInput rather than FileNotFound.
      System.IO.File.WriteAllText(File("real.dwg"), "AC1032");
      var foreign = Assert.Throws<TeighaException>(() => db.ReadDwgFile(File("real.dwg"), FileOpenMode.OpenForReadAndWriteNoShare, false, null));
      Assert.Equal(ErrorStatus.InvalidInput, foreign.ErrorStatus);
    }

    [Fact]
    public void UndoRecordingCanBeDisabledAndEnabled()
    {
      Database db = NewDatabase();
      Assert.True(db.UndoRecording);
      db.DisableUndoRecording(true);
      Assert.False(db.UndoRecording);
      db.DisableUndoRecording(false);
      Assert.True(db.UndoRecording);
    }

    [Fact]
    public void DimstyleDataAndXrefGraphComeFromTheDatabase()
    {
      Database db = NewDatabase();
      using (DimStyleTableRecord style = db.GetDimstyleData())
        Assert.True(style.IsModifiedForRecompute);
      // A newly constructed record starts without the recompute flag that the database's copy
      // carries.
      Assert.False(new DimStyleTableRecord().IsModifiedForRecompute);
      Assert.NotNull(db.GetHostDwgXrefGraph(true));
    }

    [Fact]
    public void TransactionsOpenTheObjectAnIdNames()
    {
      IntPtr db = NativeHost.NewDatabase();
      var id = new ObjectId(NativeHost.AppendCircle(db, 2));
      var transaction = new Transaction();
      Assert.Equal(2, ((Circle)transaction.GetObject(id, OpenMode.ForRead)).Radius);
      Assert.IsType<Circle>(transaction.GetObject(id, OpenMode.ForWrite, false));
      var manager = new Manager();
      var circle = (Circle)manager.GetObject(id, OpenMode.ForWrite, false, false);
      circle.Diameter = 10;
      // Setting Diameter to 10 on the write-opened circle shows up as Radius 5 on a later read
      // open.
      Assert.Equal(5, ((Circle)manager.GetObject(id, OpenMode.ForRead)).Radius);
      // A manager made over a zero pointer starts no open-close transaction and returns null.
      Assert.Null(manager.StartOpenCloseTransaction());
    }

    [Fact]
    public void GetObjectOnANullIdFails()
    {
      var e = Assert.Throws<TeighaException>(() => new Transaction().GetObject(ObjectId.Null, OpenMode.ForRead));
      Assert.Equal(ErrorStatus.NullObjectId, e.ErrorStatus);
    }

    [Fact]
    public void HostServicesFindFilesAndKeepTheirDefaults()
    {
      System.IO.File.WriteAllText(File("font.shx"), "");
      var services = (HostApplicationServices)RXObject.Create(NativeHost.NewHostApplicationServices(), false);
      Assert.Equal(File("font.shx"), services.FindFile(File("font.shx"), null, FindFileHint.Default));
      // A path to a file that does not exist gives an empty string, not null.
      Assert.Equal("", services.FindFile(File("other.shx"), null, FindFileHint.Default));
      Database db = NewDatabase();
      db.SaveAs(File("a.dwg"), DwgVersion.vAC18);
      // A bare name is found beside the database, which is why the database is saved into the test
      // folder first.
      Assert.Equal(File("font.shx"), services.FindFile("font.shx", db, FindFileHint.Default));
      Assert.Equal("3.5", services.VersionString);
      Assert.Equal(ModelerFlavor.Full, services.ModelerFlavor);
      // No password is supplied, so GetPassword reports false.
      Assert.False(services.GetPassword("a.dwg", default(PasswordOptions), out string password));
    }

    class Manager : TransactionManager
    {
      public Manager() : base(IntPtr.Zero, false) { }
    }
  }
}
