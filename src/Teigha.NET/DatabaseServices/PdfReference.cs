/*
 * Managed UnderlayReference subtype for native AcDbPdfReference objects, built only from an
 * unmanaged pointer and ownership flag.
 */
using System;

namespace Teigha.DatabaseServices
{
  [Teigha.Runtime.Wrapper("AcDbPdfReference")]
  public class PdfReference : UnderlayReference
  {
    protected internal PdfReference(IntPtr unmanagedObjPtr, bool autoDelete)
      : base(unmanagedObjPtr, autoDelete) { }
  }
}
