/*
 * Provides the base for overrules, the static entry points that register, query and remove them on
 * a runtime class, and a global switch for overruling. Each static call checks its arguments for
 * null and passes native pointers to Module1. SystemObjects lazily creates and caches a wrapper
 * for the native dynamic linker.
 */
using System;
using Teigha.Runtime;

namespace Teigha.Runtime
{
  [Wrapper("OdRxOverrule")]
  public abstract partial class Overrule : RXObject
  {
    public abstract void SetCustomFilter();
    public abstract void SetExtensionDictionaryEntryFilter(string entryName);
    public abstract void SetIdFilter(Teigha.DatabaseServices.ObjectId[] ids);
    public abstract void SetNoFilter();
    public abstract void SetXDataFilter(string registeredApplicationName);

    internal Overrule(System.IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    internal unsafe OdRxOverrule* GetImpObj()
    {
      return (OdRxOverrule*)UnmanagedObject.ToPointer();
    }

    public static unsafe void AddOverrule(RXClass targetClass, Overrule overrule, bool bAtLast)
    {
      // Either argument being null throws ArgumentNullException before any native call.
      if (targetClass == null || overrule == null)
        throw new System.ArgumentNullException();
      Module1.RxOverrule_AddOverrule(targetClass.GetImpObj(), overrule.GetImpObj(), bAtLast);
    }

    public static unsafe bool HasOverrule(RXObject overruledSubject, RXClass targetClass)
    {
      if (targetClass == null || overruledSubject == null)
        throw new System.ArgumentNullException();
      else
        return Module1.RxOverrule_HasOverrule(overruledSubject.GetImpObj(), targetClass.GetImpObj());
    }

    public static unsafe void RemoveOverrule(RXClass targetClass, Overrule overrule)
    {
      if (targetClass == null || overrule == null)
        throw new System.ArgumentNullException();
      OdResult result = Module1.RxOverrule_RemoveOverrule(targetClass.GetImpObj(), overrule.GetImpObj());
      // Any result other than eOk becomes a Teigha.Runtime.Exception that carries the same code as
      // an ErrorStatus.
      if (result != OdResult.eOk)
        throw new Teigha.Runtime.Exception((ErrorStatus)result);
    }

    public static unsafe bool Overruling
    {
      get
      {
        // Reads the native flag directly, and any nonzero value counts as on.
        return *Module1.OverrulingFlag != 0;
      }
      set
      {
        Module1.RxOverrule_SetIsOverruling(value);
      }
    }

    public virtual bool IsApplicable(RXObject overruledSubject)
    {
      // By default every subject is applicable; subclasses narrow this.
      return true;
    }
  }

  public sealed class SystemObjects
  {
    static SystemObjects()
    {
    }

    private SystemObjects()
    {
    }

    public static unsafe DynamicLinker DynamicLinker
    {
      get
      {
        // The first access creates the wrapper with autoDelete set to false, and later accesses
        // return the cached instance.
        if (m_dynamicLinker == null)
        {
          System.IntPtr unmanagedPointer = new System.IntPtr(Module1.odrxDynamicLinker());
          m_dynamicLinker = new DynamicLinker(unmanagedPointer, false);
        }
        return m_dynamicLinker;
      }
    }

    internal static Teigha.Runtime.DynamicLinker m_dynamicLinker;
  }

  public class Utilities
  {
  }
}
