// Stand-in for the host application: it creates the native objects a host program hands to TD_Mgd.
// Callers wrap what it returns with the library's own RXObject.Create(IntPtr, bool) or new ObjectId(IntPtr).
using System;

namespace StandIn
{
  public static unsafe partial class NativeHost
  {
    /// <summary>A new native drawing database with its default tables and model space.</summary>
    public static IntPtr NewDatabase()
    {
      return (IntPtr)Module1.NewDatabase();
    }

    /// <summary>Appends a circle of the given radius to the database's model space; returns its object id.</summary>
    public static IntPtr AppendCircle(IntPtr database, double radius)
    {
      var db = (OdDbDatabase*)database;
      int index = Module1.AppendObject(db, "AcDbCircle", Module1.ModelSpaceIndex(db));
      IntPtr id = Module1.Db(db).Objects[index];
      // Only the radius is set; the centre stays at the origin.
      CircleNative.SetRadius((OdDbCircle*)id, radius);
      return id;
    }

    /// <summary>The native host application services object.</summary>
    public static IntPtr NewHostApplicationServices()
    {
      return (IntPtr)Module1.NewNative(new NativeState("AcDbHostApplicationServices"));
    }
  }
}
