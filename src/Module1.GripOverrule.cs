/*
 * Gets the managed grip overrule that a native grip overrule handle refers to.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

partial class Module1
{
  [SecuritySafeCritical]
  unsafe internal static Teigha.DatabaseServices.GripOverrule GetGripOverrule(GripOverruleGCHandle* pThis)
  {
    return GripOverrule_GetManaged(pThis);
  }
}
