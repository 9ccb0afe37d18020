using System;
using System.Collections;
using System.Security.Permissions;
using System.Diagnostics.CodeAnalysis;

using Teigha.Core;
using Teigha.Geometry;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
  /// <summary>
  /// Represents a BlockTableRecord in a Teigha for .NET database
  /// </summary>

  [Wrapper("AcDbBlockTableRecord")]
  public partial class BlockTableRecord : SymbolTableRecord, IEnumerable
  {
    /// <summary>
    /// The handler chain and its count are static, so a handler added once receives the event for
    /// every block record.
    /// </summary>
    static BlockInsertionPointsEventHandler m_blockInsertionPoints     = null;
    static int                              m_nInsPtCount              = 0;

    private bool m_bSkipDeleted = false;

    #region Constructor
    internal unsafe OdDbBlockTableRecord *GetImpObj()
    {
      return (OdDbBlockTableRecord *)UnmanagedObject.ToPointer();
    }

    /// <summary>
    /// Constructs a new instance of this class given a pointer to an unmanaged ObjectDb object
    /// </summary>
    /// <param name="unmanagedPointer">
    /// The unmanaged ObjectDb object pointer</param>
    /// <param name="autoDelete">
    /// Flag that, if true, causes the managed object
    /// to be deleted when the managed object is Disposed</param>
    protected internal BlockTableRecord(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
      try
      {
        // Wrappers built from a pointer start with erased objects skipped; Copy carries the
        // current setting over to the new wrapper.
        m_bSkipDeleted = true;
      }
      catch
      {
        // If setup throws, the wrapper is disposed before the exception is rethrown, so a
        // half-built wrapper does not keep hold of the unmanaged object.
        Dispose(true);
        throw;
      }
    }

    public static readonly string ModelSpace = "*MODEL_SPACE";
    public static readonly string PaperSpace = "*PAPER_SPACE";
    #endregion
    
    #region Other
    /// <summary>
    /// Event that informs handlers that the address of the real entity is required.
    /// </summary>
    public static event BlockInsertionPointsEventHandler BlockInsertionPoints
    {
      add 
      {
          // Register the handler
          m_blockInsertionPoints = (BlockInsertionPointsEventHandler)Delegate.Combine(m_blockInsertionPoints, value);
          // Each add calls the increment once after combining, and each remove calls the decrement
          // once after removing.
          IncrementInsPtHandlerCount();
      }

      remove 
      {
          // Unregister the handler
          m_blockInsertionPoints = (BlockInsertionPointsEventHandler)Delegate.Remove(m_blockInsertionPoints, value);
          DecrementInsPtHandlerCount();
      }
    }

    /// <summary>
    /// Run the block insertion points event
    /// </summary>
    public static void raise_BlockInsertionPoints(object sender, BlockInsertionPointsEventArgs arguments)
    {
      // If the block insertion points event is not null then raise it
      if (m_blockInsertionPoints != null) m_blockInsertionPoints(sender, arguments);
    }

    /// <summary>
    /// Copies the block's managed wrapper
    /// </summary>
    /// <returns>A managed wrapper for a copy of the block</returns>
    protected internal unsafe virtual BlockTableRecord Copy()
    {
        // The copy wraps the same unmanaged pointer; only the managed wrapper is new.
        BlockTableRecord dbCopy = (BlockTableRecord)RXObject.Create((IntPtr)GetImpObj(), true);
        // The skip flag is carried over so that enumerating through the copy behaves like
        // enumerating the original.
        dbCopy.m_bSkipDeleted = this.m_bSkipDeleted;
        return dbCopy;
    }
    /// <summary>
    /// Used to return a managed enumerator through the BlockTableRecord indexable collection interface
    /// </summary>
    /// <returns>A managed enumerator</returns>
    protected virtual IEnumerator IEnumerable_GetEnumerator()
    {
      return GetEnumerator();
    }
    /// <summary>
    /// Return an enumerator through the IEnumerable interface implementation
    /// </summary>
    IEnumerator IEnumerable.GetEnumerator()
    {
      // The interface call goes through the virtual method, so a subclass can change enumeration
      // by overriding IEnumerable_GetEnumerator.
      return IEnumerable_GetEnumerator();
    }
    /// <summary>
    /// Determines whether the enumerator skips objects flagged for erase
    /// </summary>
    protected bool SkipDeleted
    {
      get
      { 
        return m_bSkipDeleted; 
      }
    }
    #endregion
  }
}
