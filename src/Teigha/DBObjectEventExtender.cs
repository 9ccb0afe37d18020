/*
 * Exposes twelve .NET events for a database object and keeps a native reactor's type mask in step
 * with which events have handlers. The constructor creates the reactor through
 * Module1.NewObjectReactor, passing this instance. Each add accessor combines the handler and sets
 * that event's bit in m_reactorTypeMask. Each remove accessor clears the bit once the last handler
 * is gone. The raise_ methods invoke the stored delegate with the given sender and args.
 * Dispose(true) runs Destruct, while the non-disposing path runs only FreeReactor.
 */
using System;
using System.ComponentModel.Design;
using System.Runtime;
using System.Collections.Generic;

namespace Teigha.DatabaseServices
{
  public partial class DBObjectEventExtender : IDisposable
  {
    //--------------------- start of unsafe section

    unsafe public DBObjectEventExtender()
    {
      // The reactor exists from construction on, so every add and remove accessor can write
      // through m_pReactor.
      m_pReactor = Module1.NewObjectReactor(this);
    }
    /// <summary>
    /// Multicast list of Cancelled handlers. Null means none are attached, and the remove accessor
    /// uses that as its cue to clear the mask bit.
    /// </summary>
    EventHandler m_pCancelledEvent;
    unsafe public event EventHandler Cancelled
    {
      add
      {
        m_pCancelledEvent = (EventHandler)Delegate.Combine(m_pCancelledEvent, value);
        // Setting the bit with |= is idempotent, so adding a second handler leaves the mask
        // unchanged.
        m_pReactor->m_reactorTypeMask |= OdMgObjectReactor.ReactorType.cancelled;
      }
      remove
      {
        m_pCancelledEvent = (EventHandler)Delegate.Remove(m_pCancelledEvent, value);
        // The bit is cleared only when no handlers remain. With two handlers attached, removing
        // one keeps the bit set and removing the other clears it. Removing a handler that was
        // never added leaves the list unchanged.
        if (m_pCancelledEvent == null)
          m_pReactor->m_reactorTypeMask &= ~OdMgObjectReactor.ReactorType.cancelled;
      }
    }

    public void raise_Cancelled(object sender, EventArgs e)
    {
      // With no handler attached the call does nothing, instead of invoking a null delegate.
      if (m_pCancelledEvent != null)
        m_pCancelledEvent(sender, e);
    }

    /// <summary>
    /// Copied handlers take ObjectEventArgs rather than EventArgs. The mask follows the same rule
    /// as Cancelled: set on add, cleared when the list empties.
    /// </summary>
    ObjectEventHandler m_pCopiedEvent;
    unsafe public event ObjectEventHandler Copied
    {
      add
      {
        m_pCopiedEvent = (ObjectEventHandler)Delegate.Combine(m_pCopiedEvent, value);
        m_pReactor->m_reactorTypeMask |= OdMgObjectReactor.ReactorType.copied;
      }
      remove
      {
        m_pCopiedEvent = (ObjectEventHandler)Delegate.Remove(m_pCopiedEvent, value);
        if (m_pCopiedEvent == null)
          m_pReactor->m_reactorTypeMask &= ~OdMgObjectReactor.ReactorType.copied;
      }
    }

    public void raise_Copied(object sender, ObjectEventArgs e)
    {
      if (m_pCopiedEvent != null)
        m_pCopiedEvent(sender, e);
    }

    /// <summary>
    /// Erased handlers take ObjectErasedEventArgs. The mask bit is handled as for the other events.
    /// </summary>
    ObjectErasedEventHandler m_pErasedEvent;
    unsafe public event ObjectErasedEventHandler Erased
    {
      add
      {
        m_pErasedEvent = (ObjectErasedEventHandler)Delegate.Combine(m_pErasedEvent, value);
        m_pReactor->m_reactorTypeMask |= OdMgObjectReactor.ReactorType.erased;
      }
      remove
      {
        m_pErasedEvent = (ObjectErasedEventHandler)Delegate.Remove(m_pErasedEvent, value);
        if (m_pErasedEvent == null)
          m_pReactor->m_reactorTypeMask &= ~OdMgObjectReactor.ReactorType.erased;
      }
    }

    public void raise_Erased(object sender, ObjectErasedEventArgs e)
    {
      if (m_pErasedEvent != null)
        m_pErasedEvent(sender, e);
    }

    /// <summary>
    /// Goodbye uses plain EventArgs and its own mask bit.
    /// </summary>
    EventHandler m_pGoodbyeEvent;
    unsafe public event EventHandler Goodbye
    {
      add
      {
        m_pGoodbyeEvent = (EventHandler)Delegate.Combine(m_pGoodbyeEvent, value);
        m_pReactor->m_reactorTypeMask |= OdMgObjectReactor.ReactorType.goodbye;
      }
      remove
      {
        m_pGoodbyeEvent = (EventHandler)Delegate.Remove(m_pGoodbyeEvent, value);
        if (m_pGoodbyeEvent == null)
          m_pReactor->m_reactorTypeMask &= ~OdMgObjectReactor.ReactorType.goodbye;
      }
    }

    public void raise_Goodbye(object sender, EventArgs e)
    {
      if (m_pGoodbyeEvent != null)
        m_pGoodbyeEvent(sender, e);
    }

    /// <summary>
    /// Modified handlers share the same set-on-add and clear-when-empty handling of their mask bit.
    /// </summary>
    EventHandler m_pModifiedEvent;
    unsafe public event EventHandler Modified
    {
      add
      {
        m_pModifiedEvent = (EventHandler)Delegate.Combine(m_pModifiedEvent, value);
        m_pReactor->m_reactorTypeMask |= OdMgObjectReactor.ReactorType.modified;
      }
      remove
      {
        m_pModifiedEvent = (EventHandler)Delegate.Remove(m_pModifiedEvent, value);
        if (m_pModifiedEvent == null)
          m_pReactor->m_reactorTypeMask &= ~OdMgObjectReactor.ReactorType.modified;
      }
    }

    public void raise_Modified(object sender, EventArgs e)
    {
      if (m_pModifiedEvent != null)
        m_pModifiedEvent(sender, e);
    }

    /// <summary>
    /// ModifiedXData has its own bit, separate from Modified, so either can be watched without the
    /// other.
    /// </summary>
    EventHandler m_pModifiedXDataEvent;
    unsafe public event EventHandler ModifiedXData
    {
      add
      {
        m_pModifiedXDataEvent = (EventHandler)Delegate.Combine(m_pModifiedXDataEvent, value);
        m_pReactor->m_reactorTypeMask |= OdMgObjectReactor.ReactorType.modifiedXData;
      }
      remove
      {
        m_pModifiedXDataEvent = (EventHandler)Delegate.Remove(m_pModifiedXDataEvent, value);
        if (m_pModifiedXDataEvent == null)
          m_pReactor->m_reactorTypeMask &= ~OdMgObjectReactor.ReactorType.modifiedXData;
      }
    }

    public void raise_ModifiedXData(object sender, EventArgs e)
    {
      if (m_pModifiedXDataEvent != null)
        m_pModifiedXDataEvent(sender, e);
    }

    /// <summary>
    /// ModifyUndone follows the same handler and mask pattern.
    /// </summary>
    EventHandler m_pModifyUndoneEvent;
    unsafe public event EventHandler ModifyUndone
    {
      add
      {
        m_pModifyUndoneEvent = (EventHandler)Delegate.Combine(m_pModifyUndoneEvent, value);
        m_pReactor->m_reactorTypeMask |= OdMgObjectReactor.ReactorType.modifyUndone;
      }
      remove
      {
        m_pModifyUndoneEvent = (EventHandler)Delegate.Remove(m_pModifyUndoneEvent, value);
        if (m_pModifyUndoneEvent == null)
          m_pReactor->m_reactorTypeMask &= ~OdMgObjectReactor.ReactorType.modifyUndone;
      }
    }

    public void raise_ModifyUndone(object sender, EventArgs e)
    {
      if (m_pModifyUndoneEvent != null)
        m_pModifyUndoneEvent(sender, e);
    }

    /// <summary>
    /// ObjectClosed handlers receive ObjectClosedEventArgs.
    /// </summary>
    ObjectClosedEventHandler m_pObjectClosedEvent;
    unsafe public event ObjectClosedEventHandler ObjectClosed
    {
      add
      {
        m_pObjectClosedEvent = (ObjectClosedEventHandler)Delegate.Combine(m_pObjectClosedEvent, value);
        m_pReactor->m_reactorTypeMask |= OdMgObjectReactor.ReactorType.objectClosed;
      }
      remove
      {
        m_pObjectClosedEvent = (ObjectClosedEventHandler)Delegate.Remove(m_pObjectClosedEvent, value);
        if (m_pObjectClosedEvent == null)
          m_pReactor->m_reactorTypeMask &= ~OdMgObjectReactor.ReactorType.objectClosed;
      }
    }

    public void raise_ObjectClosed(object sender, ObjectClosedEventArgs e)
    {
      if (m_pObjectClosedEvent != null)
        m_pObjectClosedEvent(sender, e);
    }

    /// <summary>
    /// OpenedForModify has its own delegate field and mask bit.
    /// </summary>
    EventHandler m_pOpenedForModifyEvent;
    unsafe public event EventHandler OpenedForModify
    {
      add
      {
        m_pOpenedForModifyEvent = (EventHandler)Delegate.Combine(m_pOpenedForModifyEvent, value);
        m_pReactor->m_reactorTypeMask |= OdMgObjectReactor.ReactorType.openedForModify;
      }
      remove
      {
        m_pOpenedForModifyEvent = (EventHandler)Delegate.Remove(m_pOpenedForModifyEvent, value);
        if (m_pOpenedForModifyEvent == null)
          m_pReactor->m_reactorTypeMask &= ~OdMgObjectReactor.ReactorType.openedForModify;
      }
    }

    public void raise_OpenedForModify(object sender, EventArgs e)
    {
      if (m_pOpenedForModifyEvent != null)
        m_pOpenedForModifyEvent(sender, e);
    }

    /// <summary>
    /// Reappended and Unappended use separate bits, so subscribing to one does not turn on the
    /// other.
    /// </summary>
    EventHandler m_pReappendedEvent;
    unsafe public event EventHandler Reappended
    {
      add
      {
        m_pReappendedEvent = (EventHandler)Delegate.Combine(m_pReappendedEvent, value);
        m_pReactor->m_reactorTypeMask |= OdMgObjectReactor.ReactorType.reappended;
      }
      remove
      {
        m_pReappendedEvent = (EventHandler)Delegate.Remove(m_pReappendedEvent, value);
        if (m_pReappendedEvent == null)
          m_pReactor->m_reactorTypeMask &= ~OdMgObjectReactor.ReactorType.reappended;
      }
    }

    public void raise_Reappended(object sender, EventArgs e)
    {
      if (m_pReappendedEvent != null)
        m_pReappendedEvent(sender, e);
    }

    /// <summary>
    /// SubObjectModified handlers receive ObjectEventArgs, like Copied.
    /// </summary>
    ObjectEventHandler m_pSubObjectModifiedEvent;
    unsafe public event ObjectEventHandler SubObjectModified
    {
      add
      {
        m_pSubObjectModifiedEvent = (ObjectEventHandler)Delegate.Combine(m_pSubObjectModifiedEvent, value);
        m_pReactor->m_reactorTypeMask |= OdMgObjectReactor.ReactorType.subObjectModified;
      }
      remove
      {
        m_pSubObjectModifiedEvent = (ObjectEventHandler)Delegate.Remove(m_pSubObjectModifiedEvent, value);
        if (m_pSubObjectModifiedEvent == null)
          m_pReactor->m_reactorTypeMask &= ~OdMgObjectReactor.ReactorType.subObjectModified;
      }
    }

    public void raise_SubObjectModified(object sender, ObjectEventArgs e)
    {
      if (m_pSubObjectModifiedEvent != null)
        m_pSubObjectModifiedEvent(sender, e);
    }

    /// <summary>
    /// Unappended is the last event and follows the same add and remove pattern.
    /// </summary>
    EventHandler m_pUnappendedEvent;
    unsafe public event EventHandler Unappended
    {
      add
      {
        m_pUnappendedEvent = (EventHandler)Delegate.Combine(m_pUnappendedEvent, value);
        m_pReactor->m_reactorTypeMask |= OdMgObjectReactor.ReactorType.unappended;
      }
      remove
      {
        m_pUnappendedEvent = (EventHandler)Delegate.Remove(m_pUnappendedEvent, value);
        if (m_pUnappendedEvent == null)
          m_pReactor->m_reactorTypeMask &= ~OdMgObjectReactor.ReactorType.unappended;
      }
    }

    public void raise_Unappended(object sender, EventArgs e)
    {
      if (m_pUnappendedEvent != null)
        m_pUnappendedEvent(sender, e);
    }

    /// <summary>
    /// Native reactor created in the constructor. Every event accessor writes its m_reactorTypeMask
    /// directly, so the pointer must stay valid for as long as handlers can be added or removed.
    /// </summary>
    unsafe OdMgObjectReactor* m_pReactor;
    //--------------------- end of unsafe section

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose(bool disposing)
    {
      // The disposing path calls Destruct. The non-disposing path calls only FreeReactor.
      if (disposing)
      {
        Destruct();
      }
      else
      {
        FreeReactor();
      }
    }

    public void Dispose()
    {
      Dispose(true);
      // Tells the runtime not to call any finalizer for this object, since Dispose(true) has
      // already run.
      GC.SuppressFinalize(this);
    }
  }
}
