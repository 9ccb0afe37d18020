// The host's part (the stand-in creates a drawing with a circle), then TD_Mgd used as a caller uses it.
using System;
using System.IO;
using StandIn;
using Teigha.DatabaseServices;
using Teigha.Runtime;

internal static class Program
{
  private static void Main()
  {
    using (new Services())
    {
      IntPtr native = NativeHost.NewDatabase();
      // The circle id comes from the native database before that database gets its managed wrapper
      // below.
      var circleId = new ObjectId(NativeHost.AppendCircle(native, 2.5));

      var database = (Database)RXObject.Create(native, false);
      string file = Path.Combine(Path.GetTempPath(), "td_mgd_example.dwg");
      database.SaveAs(file, DwgVersion.vAC18);

      var copy = (Database)RXObject.Create(NativeHost.NewDatabase(), false);
      copy.ReadDwgFile(file, FileShare.Read, false, "");
      Console.WriteLine("saved as {0}; the copy read a {1} file", database.LastSavedAsVersion, copy.OriginalFileVersion);

      // A using declaration, so the transaction is disposed when this block ends, while the
      // services are still alive.
      using var transaction = new Transaction();
      DBObject circle = transaction.GetObject(circleId, OpenMode.ForRead);
      Console.WriteLine("{0} of radius {1}", circle.GetType().Name, ((Circle)circle).Radius);
    }
  }
}
