using System;
using System.Runtime.InteropServices;
using System.Security;

partial class Module1
{
  [SecuritySafeCritical]
  unsafe internal static Teigha.DatabaseServices.GripOverrule GetGripOverrule(adi* pThis)
  {
    IntPtr thisHandle = *(IntPtr*)pThis;
    GCHandle gch = (GCHandle)thisHandle;
    return (Teigha.DatabaseServices.GripOverrule)gch.Target;
  }
}
