using System;

namespace Teigha.DatabaseServices
{
  public partial class FieldResultImp : FieldResult
  {
    public unsafe OdFdFieldResult* GetImpObj()
    {
      IntPtr intPtr = UnmanagedObject;
      return (OdFdFieldResult*)intPtr.ToPointer();
    }
  }
}
