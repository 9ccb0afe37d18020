using System;
using System.Runtime.InteropServices;

namespace Teigha.DatabaseServices
{
  internal sealed partial class CMgdDatabaseEventImpl
  {
    /// <summary>The events of one database: its native reactors keep a handle to them.</summary>
    internal unsafe CMgdDatabaseEventImpl(OdDbDatabase* database)
    {
      // The handle keeps this object reachable from native code even with no managed reference
      // left.
      Module1.DatabaseAddEventReactors(database, GCHandle.ToIntPtr(GCHandle.Alloc(this)));
    }

    /// <summary>Forgets the events of a database that goes away: a later database at its address starts without handlers.</summary>
    internal static unsafe void Remove(OdDbDatabase* database)
    {
      // An address with no entry is ignored.
      s_impls.Remove((IntPtr)database);
    }
  }
}
