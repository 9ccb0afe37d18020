using System;

namespace Teigha.Runtime
{
  public abstract partial class Overrule
  {
    /// <summary>Makes a native overrule of the class that holds this managed overrule.</summary>
    internal unsafe Overrule(string nativeClassName)
      : base(Module1.NewOverrule(nativeClassName), true)
    {
      // Links the native overrule to this object so native calls reach the managed overrides. This
      // runs after base() has set UnmanagedObject.
      Module1.SetManagedOverrule((OdRxOverrule*)UnmanagedObject, this);
    }

    protected override unsafe void DeleteUnmanagedObject()
    {
      // Releases the native overrule made in the constructor.
      Module1.ReleaseOverrule(GetImpObj());
    }
  }
}
