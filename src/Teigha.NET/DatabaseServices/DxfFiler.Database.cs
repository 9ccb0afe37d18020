/*
 * Declares the DWG version and the database that each DXF filer must report.
 */
using System;

namespace Teigha.DatabaseServices
{
  public abstract partial class DxfFiler
  {
    public abstract FullDwgVersion DwgVersion { get; }
    public abstract Database Database { get; }
  }
}
