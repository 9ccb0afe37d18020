/*
 * Wraps the table-template type without supporting any of it: both constructors throw a
 * NotImplementedYet exception with the message "Unsupported class!", and so do Capture and
 * CreateTable.
 */
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
  [Teigha.Runtime.Wrapper("AcDbTableTemplate")]
  public class TableTemplate :
    TableContent
  {
    public TableTemplate(Teigha.DatabaseServices.Table table, Teigha.DatabaseServices.TableCopyOptions copyOption)
    {
      // The finally block runs base.Dispose(true) before the exception leaves the constructor, so
      // the base wrapper is disposed even though no object reaches the caller.
      try
      {
        throw new Teigha.Runtime.Exception(Teigha.Runtime.ErrorStatus.NotImplementedYet, "Unsupported class!");
      }
      finally
      {
        base.Dispose(true);
      }
    }

    protected internal TableTemplate(System.IntPtr unmanagedPointer, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
      try
      {
        throw new Teigha.Runtime.Exception(Teigha.Runtime.ErrorStatus.NotImplementedYet, "Unsupported class!");
      }
      finally
      {
        base.Dispose(true);
      }
    }

    public void Capture(Teigha.DatabaseServices.Table table, Teigha.DatabaseServices.TableCopyOptions copyOption)
    {
      throw new Teigha.Runtime.Exception(Teigha.Runtime.ErrorStatus.NotImplementedYet, "Unsupported class!");
    }

    public Table CreateTable(Teigha.DatabaseServices.TableCopyOptions copyOption)
    {
      throw new Teigha.Runtime.Exception(Teigha.Runtime.ErrorStatus.NotImplementedYet, "Unsupported class!");
    }
  }
}
