using System;

namespace Teigha.DatabaseServices
{
  public partial class DimStyleTableRecord
  {
    /// <summary>
    /// A new dimension style record, not yet in a database.
    /// </summary>
    public unsafe DimStyleTableRecord()
      : this(new IntPtr(Module1.NewDimStyleTableRecord()), true)
    {
    }
  }
}
