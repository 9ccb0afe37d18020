/*
 * Exposes three events of a native graphics module through a single native reactor. Each add or
 * remove first updates its handler field and then attaches or detaches that reactor. The reactor
 * is created and registered on the first add, and is unregistered and released only when all three
 * handler fields are null. The internal Fire methods invoke the current handlers with this module
 * as sender and do nothing when none are attached.
 */
using System;
using Teigha.Runtime;

namespace Teigha.GraphicsSystem
{
  /// <summary>
  /// A graphics system module. Its events come from the native module through a reactor that the
  /// module keeps while any handler is attached.
  /// </summary>
  [Wrapper("OdGsModule")]
  public partial class GsModule : RXObject
  {
    private EventHandler<ViewEventArgs> m_viewWasCreated;
    private EventHandler<ViewEventArgs> m_viewToBeDestroyed;
    private EventHandler<ModuleEventArgs> m_gsToBeUnloaded;
    /// <summary>
    /// Zero while no reactor is registered; otherwise it holds the reactor registered on this
    /// module.
    /// </summary>
    private IntPtr m_reactor;

    protected internal GsModule(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    internal unsafe OdGsModule* GetImpObj()
    {
      return (OdGsModule*)UnmanagedObject.ToPointer();
    }

    public event EventHandler<ViewEventArgs> ViewWasCreated
    {
      add { m_viewWasCreated += value; AttachReactor(); }
      remove { m_viewWasCreated -= value; DetachReactor(); }
    }

    public event EventHandler<ViewEventArgs> ViewToBeDestroyed
    {
      add { m_viewToBeDestroyed += value; AttachReactor(); }
      remove { m_viewToBeDestroyed -= value; DetachReactor(); }
    }

    public event EventHandler<ModuleEventArgs> GsToBeUnloaded
    {
      add { m_gsToBeUnloaded += value; AttachReactor(); }
      remove { m_gsToBeUnloaded -= value; DetachReactor(); }
    }

    internal void FireViewWasCreated(ViewEventArgs e)
    {
      if (m_viewWasCreated != null)
        m_viewWasCreated(this, e);
    }

    internal void FireViewToBeDestroyed(ViewEventArgs e)
    {
      if (m_viewToBeDestroyed != null)
        m_viewToBeDestroyed(this, e);
    }

    internal void FireGsToBeUnloaded(ModuleEventArgs e)
    {
      if (m_gsToBeUnloaded != null)
        m_gsToBeUnloaded(this, e);
    }

    /// <summary>
    /// Returns early when a reactor exists, so adding further handlers to any of the events keeps a
    /// single registration.
    /// </summary>
    private unsafe void AttachReactor()
    {
      if (m_reactor != IntPtr.Zero)
        return;
      m_reactor = new IntPtr(Module1.NewMgGsReactor(this));
      Module1.GsModuleAddReactor(GetImpObj(), (OdGsReactor*)m_reactor);
    }

    /// <summary>
    /// Removing a handler that was never added still reaches this point; the reactor is removed
    /// from the module before it is released, and the field is reset so a later add creates a new
    /// one.
    /// </summary>
    private unsafe void DetachReactor()
    {
      if (m_reactor == IntPtr.Zero || m_viewWasCreated != null || m_viewToBeDestroyed != null || m_gsToBeUnloaded != null)
        return;
      Module1.GsModuleRemoveReactor(GetImpObj(), (OdGsReactor*)m_reactor);
      Module1.MgGsReactorRelease((OdMgGsReactor*)m_reactor);
      m_reactor = IntPtr.Zero;
    }
  }
}
