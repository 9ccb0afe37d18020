/*
 * Exposes the native field-result pointer behind a FieldResult for interop calls.
 */
using System;

namespace Teigha.DatabaseServices
{
  public partial class FieldResultImp : FieldResult
  {
    public unsafe OdFdFieldResult* GetImpObj()
    {
      return (OdFdFieldResult*)UnmanagedObject.ToPointer();
    }
  }
}
