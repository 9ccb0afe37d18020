using System;

using Teigha.Core;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
  /// <summary>
  /// Represents a collection of objects with associated an key value in a Teigha for .NET database
  /// Unmanaged type - OdDbDictionary
  /// </summary>
  
  [Wrapper("AcDbDictionary")]
  public partial class DBDictionary : DBObject, System.Collections.IDictionary
  {
    /// <summary>
    /// Defaults to false, but the constructor turns it on for every wrapper. IncludingErased turns
    /// it off, and Copy carries the current value over.
    /// </summary>
    private bool m_bSkipDeleted = false;
    
    #region Constructor
    internal unsafe OdDbDictionary *GetImpObj()
    {
      return (OdDbDictionary *)UnmanagedObject.ToPointer();
    }

    /// <summary>
    /// Constructs a new instance of this class given a pointer to an unmanaged ObjectDb object
    /// </summary>
    /// <param name="unmanagedPointer">
    /// The unmanaged ObjectDb object pointer</param>
    /// <param name="autoDelete">
    /// Flag that, if true, causes the managed object
    /// to be deleted when the managed object is Disposed</param>
    protected internal DBDictionary(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
      // On any failure the half-built wrapper is disposed before the exception propagates.
      try
      {
          m_bSkipDeleted = true;
      }

      catch
      {
        Dispose(true);
        throw;
      }
    }
    #endregion

    #region Other
    /// <summary>
    /// Copies elements from dictionary to array
    /// </summary>
    public void CopyTo(DBDictionaryEntry[] copy, int index)
    {
      // Same behaviour as the ICollection copy: it stops at the end of the array.
      ICollection_CopyTo(copy, index);
    }

    /// <summary>
    /// Determines whether the enumerator should skip objects flagged for erase
    /// </summary>
    public DBDictionary IncludingErased
    {
      get
      {
        // Each access returns a new wrapper over the same native dictionary; this instance keeps
        // its own setting.
        DBDictionary newDict = Copy();
        newDict.m_bSkipDeleted = false;
        return newDict;
      }
    }

    /// <summary>
    /// Accesses DBObjects via the collection interface through the dictionary's string keys
    /// </summary>
    /// <param name="key">
    /// This key should be a string equivalent to either a name of a symbol table object or an ObjectId handle</param>
    public object this[string key]
    {
      set
      {
        // The value must be a DBObject, or the cast throws InvalidCastException. Reading returns
        // the ObjectId, not an opened object.
        SetAt(key, (DBObject)value);
      }
      get
      {
        return GetAt(key);
      }
    }

    /// <summary>
    /// Determines whether the dictionary's size is fixed
    /// </summary>
    protected bool IsFixedSize
    {
      get
      {
        return false;
      }
    }

    /// <summary>
    /// Determines whether the dictionary's size is read only
    /// </summary>
    protected bool IsReadOnly
    {
      get
      {
        return false;
      }
    }

    /// <summary>
    /// Determines whether the dictionary's size is synchronized
    /// </summary>
    protected bool IsSynchronized
    {
      get
      {
        return false;
      }
    }

    /// <summary>
    /// Determines whether the dictionary's synchronization root
    /// </summary>
    protected object SyncRoot
    {
      get
      {
        // SyncRoot is null, so a lock taken on it throws.
        return null;
      }
    }

    /// <summary>
    /// Used to access a collection of all the keys in this dictionary
    /// </summary>
    protected System.Collections.ICollection Keys
    {
      get
      {

        DbDictionaryEnumerator enumerator = GetEnumerator();
        System.Collections.Specialized.StringCollection keysArr = new System.Collections.Specialized.StringCollection();

        // Keys follow enumeration order and SkipDeleted. An empty dictionary gives an empty
        // collection.
        if (enumerator.MoveNext())
        {
          do
            keysArr.Add(enumerator.Key);
          while (enumerator.MoveNext());
        }
        return keysArr;
      }
    }

    /// <summary>
    /// Used to access a collection of all the values in this dictionary
    /// </summary>
    protected System.Collections.ICollection Values
    {
      get
      {

        DbDictionaryEnumerator enumerator = GetEnumerator();
        System.Collections.ArrayList valuesArr = new System.Collections.ArrayList();

        if (enumerator.MoveNext())
        {
          do
          {
            // Values are ObjectIds; callers open them to reach the objects.
            ObjectId value = enumerator.Value;
            valuesArr.Add(value);
          }
          while (enumerator.MoveNext());
        }
        return valuesArr;
      }
    }

    /// <summary>
    /// Protected internal accessor to the SkipDeleted status
    /// </summary>
    protected internal bool SkipDeleted
    {
      get
      { 
        return m_bSkipDeleted; 
      }
    }


    /// <summary>
    /// Copy this dictionary.
    /// </summary>
    protected virtual unsafe DBDictionary Copy()
    {
      // autoDelete is false because the copy shares the native dictionary. Disposing the copy must
      // not delete the object this wrapper still uses.
      DBDictionary newDic = (DBDictionary)(RXObject.Create((IntPtr)GetImpObj(), false)); 
      // The erased-entry setting is carried over here; IncludingErased overrides it afterwards.
      newDic.m_bSkipDeleted = this.m_bSkipDeleted;
      return newDic;
    }
    /// <summary>
    /// For IEnumerable - gets a strongly-typed IEnumerator from the IEnumerable interface
    /// </summary>
    protected virtual System.Collections.IEnumerator IEnumerable_GetEnumerator()
    {
      // This and the IDictionary enumerator are the same DbDictionaryEnumerator, so both honour
      // SkipDeleted alike.
      return GetEnumerator();
    }

    /// <summary>
    /// Return an enumerator for the IEnumerable interface
    /// </summary>
    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
      return IEnumerable_GetEnumerator();
    }

    /// <summary>
    /// For ICollection - copies the elements from the dictionary into an unsorted array.
    /// </summary>
    protected virtual void ICollection_CopyTo(System.Array arr, int index)
    {
      DbDictionaryEnumerator enumerator = GetEnumerator();
      if (enumerator.MoveNext())
      {
        // Copying stops silently at the end of the array, so entries that do not fit are dropped.
        // An index at or past the length copies nothing.
        while (index < arr.Length)
        {
          DBDictionaryEntry cur = enumerator.Entry;
          arr.SetValue(cur, index++);
          if (!enumerator.MoveNext())
            break;
        }
      }
    }

    /// <summary>
    /// Interface method - copies elements from dictionary to array
    /// </summary>
    void System.Collections.ICollection.CopyTo(System.Array arr, int index)
    {
      ICollection_CopyTo(arr, index);
    }

    /// <summary>
    /// Interface method - determines whether the dictionary's size is synchronized
    /// </summary>
    bool System.Collections.ICollection.IsSynchronized
    {
      get { return IsSynchronized; }
    }

    /// <summary>
    /// Interface method - Determines whether the dictionary's synchronization root
    /// </summary>
    object System.Collections.ICollection.SyncRoot
    {
      get { return SyncRoot; }
    }

    /// <summary>
    /// For IDictionary - adds a key/value pair to this dictionary
    /// </summary>
    /// <param name="key">
    /// This key will be the dictionary key </param>
    /// <param name="value">
    /// This value will be added into the datadase </param>
    protected virtual void IDictionary_Add(object key, object value)
    {
      // Goes through SetAt, so the key must be a string and the value a DBObject; other types
      // throw InvalidCastException.
      SetAt((string)key, (DBObject)value);
    }

    /// <summary>
    /// Interface method - adds a key/value pair to this dictionary
    /// </summary>
    /// <param name="key">
    /// This key will be the dictionary key </param>
    /// <param name="value">
    /// This value will be added into the datadase </param>
    void System.Collections.IDictionary.Add(object key, object value)
    {
      IDictionary_Add(key, value);
    }

    /// <summary>
    /// For IDictionary - clears the dictionary of all keys and values
    /// </summary>
    protected virtual void IDictionary_Clear()
    {
      // Clearing through IDictionary always throws; remove entries one key at a time instead.
      throw new System.NotSupportedException();
    }

    /// <summary>
    /// Interface method - clears the dictionary of all keys and values
    /// </summary>
    void System.Collections.IDictionary.Clear()
    {
      IDictionary_Clear();
    }

    /// <summary>
    /// For IDictionary - returns whether the dictionary contains the given key
    /// </summary>
    /// <param name="key">
    /// The key to search for</param>
    /// <returns>
    /// true if the dictionary contains an element with the key
    /// </returns>
    protected virtual bool IDictionary_Contains(object key)
    {
      return Contains((string)key);
    }

    /// <summary>
    /// Interface method - Returns whether the dictionary contains the given key
    /// </summary>
    /// <param name="key">
    /// The key to search for</param>
    /// <returns>
    /// true if the dictionary contains an element with the key
    /// </returns>
    bool System.Collections.IDictionary.Contains(object key)
    {
      return IDictionary_Contains(key);
    }

    /// <summary>
    /// Interface method - determines whether the dictionary's size is fixed
    /// </summary>
    bool System.Collections.IDictionary.IsFixedSize
    {
      get { return IsFixedSize; }
    }

    /// <summary>
    /// Interface method - determines whether the dictionary's size is read only
    /// </summary>
    bool System.Collections.IDictionary.IsReadOnly
    {
      get { return IsReadOnly; }
    }

    object System.Collections.IDictionary.this[object key]
    {
      get
      {
        // The key must be a string; any other type throws InvalidCastException.
        return this[(string)key];
      }
      set
      {
        this[(string)key] = value;
      }
    }

    /// <summary>
    /// Interface method - used to access a collection of all the keys in this dictionary
    /// </summary>
    System.Collections.ICollection System.Collections.IDictionary.Keys
    {
      get { return Keys; }
    }

    /// <summary>
    /// Interface method - used to access a collection of all the values in this dictionary
    /// </summary>
    System.Collections.ICollection System.Collections.IDictionary.Values
    {
      get { return Values; }
    }

    /// <summary>
    /// Returns a strongly-typed IDictionaryEnumerator from the IDictionary interface
    /// </summary>
    protected virtual System.Collections.IDictionaryEnumerator IDictionary_GetEnumerator()
    {
      return GetEnumerator();
    }

    /// <summary>
    /// Interface method - Returns a strongly-typed IDictionaryEnumerator from the IDictionary interface
    /// </summary>
    System.Collections.IDictionaryEnumerator System.Collections.IDictionary.GetEnumerator()
    {
      return IDictionary_GetEnumerator();
    }

    /// <summary>
    /// For IDictionary - removes an element with the given key.
    /// </summary>
    protected virtual void IDictionary_Remove(object key)
    {
      Remove((string)key);
    }

    /// <summary>
    /// Interface method - removes an element with the given key.
    /// </summary>
    void System.Collections.IDictionary.Remove(object key)
    {
      IDictionary_Remove(key);
    }
    #endregion
    
  }
}
