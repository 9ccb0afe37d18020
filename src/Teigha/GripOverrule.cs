/*
 * Wraps a native grip overrule with the same filter setters as the other overrules: 1 or 0 written
 * at byte offset 8 of the native object, or an id array handed to Module1. It also owns
 * m_entityGripDataMap, which maps a native pointer to a list of GripData.
 */
using System;
using System.Collections.Generic;
using Teigha.Runtime;
using Teigha.Geometry;

namespace Teigha.DatabaseServices
{
  [Wrapper("OdDbGripOverrule")]
  public abstract partial class GripOverrule : Overrule
  {
    /// <summary>
    /// Maps a native pointer to its list of GripData. The field is readonly, so the dictionary
    /// itself is never replaced, though its entries can change.
    /// </summary>
    internal readonly Dictionary<IntPtr, List<GripData>> m_entityGripDataMap = new Dictionary<IntPtr, List<GripData>>();

    /// <summary>
    /// Used internally by the wrapper code, should not be called directly.
    /// </summary>
    internal GripOverrule(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    internal unsafe OdDbGripOverrule* GetImpObj()
    {
      return (OdDbGripOverrule*)UnmanagedObject.ToPointer();
    }

    public sealed override unsafe void SetCustomFilter()
    {
      *(int*)((byte*)GetImpObj() + 8) = 1;
    }

    /// <summary>
    /// The ids are passed to Module1 with the overrule pointer cast to the MgGripOverruleBase
    /// native type.
    /// </summary>
    public sealed override unsafe void SetIdFilter(ObjectId[] ids)
    {
      Module1.GripOverrule_SetIdFilter((MgGripOverruleBase*)GetImpObj(), ids);
    }

    public sealed override unsafe void SetNoFilter()
    {
      *(int*)((byte*)GetImpObj() + 8) = 0;
    }
  }
}
