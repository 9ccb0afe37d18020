/*
 * Managed UnderlayDefinition subtype for native AcDbPdfDefinition objects, built only from an
 * unmanaged pointer and ownership flag.
 */
using System;

namespace Teigha.DatabaseServices
{
  [Teigha.Runtime.Wrapper("AcDbPdfDefinition")]
  public class PdfDefinition : UnderlayDefinition
  {
    protected internal PdfDefinition(IntPtr unmanagedObjPtr, bool autoDelete)
      : base(unmanagedObjPtr, autoDelete) { }
  }
}
