using System;

using Teigha.Core;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
  /// <summary>
  /// Represents an enumerator for a dictionary in a Teigha for .NET database
  /// Unmanaged type - OdDbDictionaryIterator
  /// </summary>
  
  [Wrapper("OdDbDictionaryIterator")]
  public partial class DbDictionaryEnumerator 
      : RXObject, System.Collections.IDictionaryEnumerator
  {
    private bool m_bBeforeFirst;
    private bool m_bSkipDeleted;

    #region Constructor
    internal unsafe OdDbDictionaryIterator *GetImpObj()
    {
      return (OdDbDictionaryIterator *)UnmanagedObject.ToPointer();
    }

    /// <summary>
    /// Constructs a new instance of this class given a pointer to an unmanaged ObjectDb object
    /// </summary>
    /// <param name="unmanagedPointer">
    /// The unmanaged ObjectDb object pointer</param>
    /// <param name="autoDelete">
    /// Flag that, if true, causes the managed object
    /// to be deleted when the managed object is Disposed</param>
    internal DbDictionaryEnumerator(IntPtr unmanagedPointer, bool autoDelete, bool skipDeleted) : base(unmanagedPointer, autoDelete)
    {
      try
      {
        m_bBeforeFirst = true;
        // The skip flag is fixed at construction and comes from whoever creates the enumerator.
        m_bSkipDeleted = skipDeleted;
      }
      catch
      {
        Dispose(true);
        // The wrapper is disposed before the rethrow so that a failed construction does not keep
        // the unmanaged iterator.
        throw;
      }
    }
    #endregion

    
    #region Other
    
    /// <summary>
    /// For IEnumerator - resetting is not supported.
    /// </summary>
    public virtual void Reset()
    {
      // Reset always throws, so a new walk needs a new enumerator.
      throw new System.InvalidOperationException();
    }

    /// <summary>
    /// For IEnumerator - gets object at current position
    /// </summary>
    public DBDictionaryEntry Current
    {
      get
      {
        // Each call reads Key and Value again and returns a new struct, so changing the result has
        // no effect on the enumerator.
        return new DBDictionaryEntry(Key, Value);
      }
    }

    /// <summary>
    /// For IDictionaryEnumerator - gets object and key at current position
    /// </summary>
    public DBDictionaryEntry Entry
    {
      get
      {
        return Current;
      }
    }
    #endregion

    #region Additional Interface Implementations

    System.Collections.DictionaryEntry System.Collections.IDictionaryEnumerator.Entry
    {
      get
      {
        // This uses the explicit conversion that DBDictionaryEntry defines to
        // System.Collections.DictionaryEntry.
        return (System.Collections.DictionaryEntry)Entry;
      }
    }

    object System.Collections.IDictionaryEnumerator.Key
    {
      get
      {
        return Key;
      }
    }

    object System.Collections.IDictionaryEnumerator.Value
    {
      get
      {
        return Value;
      }
    }

    object System.Collections.IEnumerator.Current
    {
      get
      {
        // The non-generic Current is a boxed DBDictionaryEntry and not a
        // System.Collections.DictionaryEntry, so callers must cast it to DBDictionaryEntry.
        return Current;
      }
    }
    #endregion
  }
}
