/*
 * Exposes layer-state notifications as .NET events whose handler lists are kept inside GCHandles
 * referenced from an unmanaged reactor, not in managed fields. Each event owns one handle slot on
 * m_pReactor, from Handle through Handle11. Its add and remove accessors read that slot, turn it
 * back into a GCHandle, combine or remove the delegate, and write the result back as the handle's
 * Target, so the list is held where the reactor keeps it. The three EventArgs classes carry what
 * the handlers receive: an object id and name, a pair of names for renames, or just a name for
 * deletions.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
  [Wrapper("OdDbLayerStateManager")]
  public sealed partial class LayerStateManager : RXObject
  {
    #region Reactor

    /// <summary>
    /// Native reactor whose Handle to Handle11 fields each store a GCHandle value whose Target is
    /// the combined delegate for one event below. It must point at a reactor with allocated handles
    /// before any accessor runs, because a zero handle makes the GCHandle cast throw
    /// InvalidOperationException.
    /// </summary>
    private unsafe OdDbLayerStateManagerReactor* m_pReactor;

    #endregion

    /// <summary>
    /// Reinterprets the base class's unmanaged pointer as the native layer-state manager with no
    /// type check, so the result is only meaningful when this wrapper was built over that native
    /// type.
    /// </summary>
    internal unsafe OdDbLayerStateManager* GetImpObj()
    {
      return ((OdDbLayerStateManager*)UnmanagedObject.ToPointer());
    }

    #region Event for AbortLayerStateDelete

    /// <summary>
    /// Handlers live in the delegate held by the GCHandle in slot Handle. Both accessors must use
    /// the same slot, and that slot must only ever hold a LayerStateEventHandler, or the casts
    /// below throw InvalidCastException.
    /// </summary>
    public event LayerStateEventHandler AbortLayerStateDelete
    {
      add
      {
        unsafe
        {
          // Rebuilds the IntPtr from the slot and converts it back into the GCHandle the reactor
          // keeps.
          IntPtr ptr = new IntPtr(m_pReactor->Handle);
          GCHandle gch = (GCHandle)ptr;
          
          LayerStateEventHandler del = ((LayerStateEventHandler)(gch.Target));
          // Delegate.Combine with a null current list returns value alone, so the first
          // subscription starts the list. The new multicast delegate must be written back to
          // Target because delegates are immutable and Combine returns a new one.
          gch.Target = ((LayerStateEventHandler)(Delegate.Combine(del, value)));
        }
      }
      remove
      {
        unsafe
        {
          IntPtr ptr = new IntPtr(m_pReactor->Handle);
          GCHandle gch = (GCHandle)ptr;
          
          LayerStateEventHandler del = ((LayerStateEventHandler)(gch.Target));
          // Delegate.Remove drops the last matching occurrence. Removing the only handler yields
          // null, which becomes the Target; removing a handler that is not present leaves the list
          // unchanged.
          gch.Target = ((LayerStateEventHandler)(Delegate.Remove(del, value)));
        }
      }
    }

    #endregion

    #region Event for AbortLayerStateRename

    /// <summary>
    /// Same pattern on slot Handle2, which holds a LayerStateRenameEventHandler. No
    /// LayerStateEventHandler event may share this slot, since the delegate types differ and the
    /// cast would fail.
    /// </summary>
    public event LayerStateRenameEventHandler AbortLayerStateRename
    {
      add
      {
        unsafe
        {
          IntPtr ptr = new IntPtr(m_pReactor->Handle2);
          GCHandle gch = (GCHandle)ptr;
          
          LayerStateRenameEventHandler del = ((LayerStateRenameEventHandler)(gch.Target));
          gch.Target = ((LayerStateRenameEventHandler)(Delegate.Combine(del, value)));
        }
      }
      remove
      {
        unsafe
        {
          IntPtr ptr = new IntPtr(m_pReactor->Handle2);
          GCHandle gch = (GCHandle)ptr;
          
          LayerStateRenameEventHandler del = ((LayerStateRenameEventHandler)(gch.Target));
          gch.Target = ((LayerStateRenameEventHandler)(Delegate.Remove(del, value)));
        }
      }
    }

    #endregion

    #region Event for AbortLayerStateRestore

    /// <summary>
    /// Uses slot Handle3 with a LayerStateEventHandler list.
    /// </summary>
    public event LayerStateEventHandler AbortLayerStateRestore
    {
      add
      {
        unsafe
        {
          IntPtr ptr = new IntPtr(m_pReactor->Handle3);
          GCHandle gch = (GCHandle)ptr;
          
          LayerStateEventHandler del = ((LayerStateEventHandler)(gch.Target));
          gch.Target = ((LayerStateEventHandler)(Delegate.Combine(del, value)));
        }
      }
      remove    
      {
        unsafe
        {
          IntPtr ptr = new IntPtr(m_pReactor->Handle3);
          GCHandle gch = (GCHandle)ptr;
          
          LayerStateEventHandler del = ((LayerStateEventHandler)(gch.Target));
          gch.Target = ((LayerStateEventHandler)(Delegate.Remove(del, value)));
        }
      }
    }

    #endregion

    #region Event for LayerStateCompareFailed

    /// <summary>
    /// Uses slot Handle4 with a LayerStateEventHandler list.
    /// </summary>
    public event LayerStateEventHandler LayerStateCompareFailed
    {
      add
      {
        unsafe
        {
          IntPtr ptr = new IntPtr(m_pReactor->Handle4);
          GCHandle gch = (GCHandle)ptr;
          
          LayerStateEventHandler del = ((LayerStateEventHandler)(gch.Target));
          gch.Target = ((LayerStateEventHandler)(Delegate.Combine(del, value)));
        }
      }
      remove
      {
        unsafe
        {
          IntPtr ptr = new IntPtr(m_pReactor->Handle4);
          GCHandle gch = (GCHandle)ptr;
          
          LayerStateEventHandler del = ((LayerStateEventHandler)(gch.Target));
          gch.Target = ((LayerStateEventHandler)(Delegate.Remove(del, value)));
        }
      }
    }
    #endregion

    #region Event for LayerStateCreated

    /// <summary>
    /// Uses slot Handle5 with a LayerStateEventHandler list.
    /// </summary>
    public event LayerStateEventHandler LayerStateCreated
    {
      add
      {
        unsafe
        {
          IntPtr ptr = new IntPtr(m_pReactor->Handle5);
          GCHandle gch = (GCHandle)ptr;
          
          LayerStateEventHandler del = ((LayerStateEventHandler)(gch.Target));
          gch.Target = ((LayerStateEventHandler)(Delegate.Combine(del, value)));
        }
      }
      remove
      {
        unsafe
        {
          IntPtr ptr = new IntPtr(m_pReactor->Handle5);
          GCHandle gch = (GCHandle)ptr;
          
          LayerStateEventHandler del = ((LayerStateEventHandler)(gch.Target));
          gch.Target = ((LayerStateEventHandler)(Delegate.Remove(del, value)));
        }
      }
    }
    #endregion

    #region Event for LayerStateDeleted

    /// <summary>
    /// Uses slot Handle6. This is the only event whose handlers are LayerStateDeletedEventHandler,
    /// so that slot holds that delegate type alone.
    /// </summary>
    public event LayerStateDeletedEventHandler LayerStateDeleted
    {
      add
      {
        unsafe
        {
          IntPtr ptr = new IntPtr(m_pReactor->Handle6);
          GCHandle gch = (GCHandle)ptr;
          
          LayerStateDeletedEventHandler del = ((LayerStateDeletedEventHandler)(gch.Target));
          gch.Target = ((LayerStateDeletedEventHandler)(Delegate.Combine(del, value)));
        }
      }
      remove
      {
        unsafe
        {
          IntPtr ptr = new IntPtr(m_pReactor->Handle6);
          GCHandle gch = (GCHandle)ptr;
          
          LayerStateDeletedEventHandler del = ((LayerStateDeletedEventHandler)(gch.Target));
          gch.Target = ((LayerStateDeletedEventHandler)(Delegate.Remove(del, value)));
        }
      }
    }
    #endregion

    #region Event for LayerStateRenamed

    /// <summary>
    /// Uses slot Handle7, another rename-typed list like Handle2.
    /// </summary>
    public event LayerStateRenameEventHandler LayerStateRenamed
    {
      add
      {
        unsafe
        {
          IntPtr ptr = new IntPtr(m_pReactor->Handle7);
          GCHandle gch = (GCHandle)ptr;
          
          LayerStateRenameEventHandler del = ((LayerStateRenameEventHandler)(gch.Target));
          gch.Target = ((LayerStateRenameEventHandler)(Delegate.Combine(del, value)));
        }
      }
      remove
      {
        unsafe
        {
          IntPtr ptr = new IntPtr(m_pReactor->Handle7);
          GCHandle gch = (GCHandle)ptr;
          
          LayerStateRenameEventHandler del = ((LayerStateRenameEventHandler)(gch.Target));
          gch.Target = ((LayerStateRenameEventHandler)(Delegate.Remove(del, value)));
        }
      }
    }
    #endregion

    #region Event for LayerStateRestored

    /// <summary>
    /// Uses slot Handle8 with a LayerStateEventHandler list.
    /// </summary>
    public event LayerStateEventHandler LayerStateRestored
    {
      add
      {
        unsafe
        {
          IntPtr ptr = new IntPtr(m_pReactor->Handle8);
          GCHandle gch = (GCHandle)ptr;
          
          LayerStateEventHandler del = ((LayerStateEventHandler)(gch.Target));
          gch.Target = ((LayerStateEventHandler)(Delegate.Combine(del, value)));
        }
      }
      remove
      {
        unsafe
        {
          IntPtr ptr = new IntPtr(m_pReactor->Handle8);
          GCHandle gch = (GCHandle)ptr;
          
          LayerStateEventHandler del = ((LayerStateEventHandler)(gch.Target));
          gch.Target = ((LayerStateEventHandler)(Delegate.Remove(del, value)));
        }
      }
    }
    #endregion

    #region Event for LayerStateToBeDeleted

    /// <summary>
    /// Uses slot Handle9 with a LayerStateEventHandler list.
    /// </summary>
    public event LayerStateEventHandler LayerStateToBeDeleted
    {
      add
      {
        unsafe
        {
          IntPtr ptr = new IntPtr(m_pReactor->Handle9);
          GCHandle gch = (GCHandle)ptr;
          
          LayerStateEventHandler del = ((LayerStateEventHandler)(gch.Target));
          gch.Target = ((LayerStateEventHandler)(Delegate.Combine(del, value)));
        }
      }
      remove
      {
        unsafe
        {
          IntPtr ptr = new IntPtr(m_pReactor->Handle9);
          GCHandle gch = (GCHandle)ptr;
          
          LayerStateEventHandler del = ((LayerStateEventHandler)(gch.Target));
          gch.Target = ((LayerStateEventHandler)(Delegate.Remove(del, value)));
        }
      }
    }
    #endregion

    #region Event for LayerStateToBeRenamed

    /// <summary>
    /// Uses slot Handle10, the third rename-typed list alongside Handle2 and Handle7.
    /// </summary>
    public event LayerStateRenameEventHandler LayerStateToBeRenamed
    {
      add
      {
        unsafe
        {
          IntPtr ptr = new IntPtr(m_pReactor->Handle10);
          GCHandle gch = (GCHandle)ptr;
          
          LayerStateRenameEventHandler del = ((LayerStateRenameEventHandler)(gch.Target));
          gch.Target = ((LayerStateRenameEventHandler)(Delegate.Combine(del, value)));
        }
      }
      remove
      {
        unsafe
        {
          IntPtr ptr = new IntPtr(m_pReactor->Handle10);
          GCHandle gch = (GCHandle)ptr;
          
          LayerStateRenameEventHandler del = ((LayerStateRenameEventHandler)(gch.Target));
          gch.Target = ((LayerStateRenameEventHandler)(Delegate.Remove(del, value)));
        }
      }
    }
    #endregion

    #region Event for LayerStateToBeRestored

    /// <summary>
    /// Uses slot Handle11, the last of the eleven reactor slots, with a LayerStateEventHandler
    /// list.
    /// </summary>
    public event LayerStateEventHandler LayerStateToBeRestored
    {
      add
      {
        unsafe
        {
          IntPtr ptr = new IntPtr(m_pReactor->Handle11);
          GCHandle gch = (GCHandle)ptr;
          
          LayerStateEventHandler del = ((LayerStateEventHandler)(gch.Target));
          gch.Target = ((LayerStateEventHandler)(Delegate.Combine(del, value)));
        }
      }
      remove
      {
        unsafe
        {
          IntPtr ptr = new IntPtr(m_pReactor->Handle11);
          GCHandle gch = (GCHandle)ptr;
          
          LayerStateEventHandler del = ((LayerStateEventHandler)(gch.Target));
          gch.Target = ((LayerStateEventHandler)(Delegate.Remove(del, value)));
        }
      }
    }
    #endregion
  }

  /// <summary>
  /// Read-only payload with the layer state's object id and name. Its constructor is internal, so
  /// only code in this assembly creates instances.
  /// </summary>
  public sealed class LayerStateEventArgs : EventArgs
  {
    private ObjectId m_id;
    private string m_name;

    internal LayerStateEventArgs(ObjectId id, string name)
    {
      m_id = id;
      m_name = name;
    }

    public ObjectId Id
    {
      get
      { return m_id; }
    }

    public string Name
    {
      get
      { return m_name; }
    }
  }

  /// <summary>
  /// Carries two names in the order given to the internal constructor: the first is exposed as Name
  /// and the second as NewName.
  /// </summary>
  public sealed class LayerStateRenameEventArgs : EventArgs
  {
    private string m_name;
    private string m_newname;

    internal LayerStateRenameEventArgs(string name, string newname)
    {
      m_name = name;
      m_newname = newname;
    }

    public string Name
    {
      get
      { return m_name; }
    }

    public string NewName
    {
      get
      { return m_newname; }
    }
  }

  /// <summary>
  /// Carries only a name, with no object id, unlike LayerStateEventArgs.
  /// </summary>
  public sealed class LayerStateDeletedEventArgs : EventArgs
  {
    private string m_name;

    internal LayerStateDeletedEventArgs( string name )
    {
      m_name = name;
    }

    public string Name
    {
      get
      { return m_name; }
    }
  }

}
