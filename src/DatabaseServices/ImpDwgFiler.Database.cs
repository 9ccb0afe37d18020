/*
 * Reads the version and database from the native filer. The maintenance release is always reported
 * as 0, and the database wrapper is created with autoDelete false.
 */
using System;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
  internal partial class ImpDwgFiler
  {
    public override unsafe FullDwgVersion DwgVersion
    {
      get { return new FullDwgVersion(Module1.DwgFiler(GetImpObj()).Version, (MaintenanceReleaseVersion)0); }
    }

    public override unsafe Database Database
    {
      get { return (Database)RXObject.Create(Module1.DwgFiler(GetImpObj()).Database, false); }
    }
  }
}
