using System;
using System.Security.Permissions;

namespace Teigha.DatabaseServices
{
  /// <summary>
  /// Represents an entry in the dictionary of a Teigha for .NET database
  /// </summary>

  [Serializable]
  public struct DBDictionaryEntry
  {
    /// <summary>
    /// The Key member stores the key of the key/value pair of the
    /// dictionary.
    /// </summary>
    public string m_key;

    /// <summary>
    /// The Value member stores the value of the key/value pair of the
    /// dictionary.
    /// Modifying the value of this object has no direct outcome on the database.
    /// </summary>
    public ObjectId m_value;
    
    /// <summary>
    /// Constructs an entry of a DBDictionary from the provided key/value pair
    /// </summary>
    /// <param name="key">
    /// The first object of the key/value pair</param>
    /// <param name="value">
    /// The second object of the key/value pair</param>

    public DBDictionaryEntry(string key, ObjectId value)
    {
      m_key = key;
      m_value = value;
    }

    /// <summary>
    /// Represents the static constructor for a DictionaryEntry in the System.Collections.DictionaryEntry sense
    /// </summary>
    /// <param name="entry">
    /// The DictionaryEntry wrapper whose members are used to construct a DBDictionaryEntry</param>
    public static explicit operator System.Collections.DictionaryEntry(DBDictionaryEntry entry)
    {
      // Only the key and the value carry over, and the explicit operator below casts the result
      // back.
      return
        new System.Collections.DictionaryEntry(entry.m_key, entry.m_value);
    }

    /// <summary>
    /// Represents the static constructor for a DBDictionaryEntry in the System.Collections.DictionaryEntry sense
    /// </summary>
    /// <param name="entry">
    /// The DictionaryEntry wrapper whose members are used to construct a DBDictionaryEntry</param>
    public static explicit operator DBDictionaryEntry(System.Collections.DictionaryEntry entry)
    {
      // Both fields are assigned before the return, because a struct local that is declared
      // without new must be fully assigned first.
      DBDictionaryEntry newEntry;
      // The casts throw InvalidCastException when Value is not an ObjectId or Key is not a string.
      ObjectId value = (ObjectId)entry.Value;
      string key = (string)entry.Key;
      newEntry.m_key = key;
      newEntry.m_value = value;
      return newEntry;
    }

    public string ToString(IFormatProvider provider)
    {
      // This gives "(key,value)", where the value is formatted by its own ToString and a null key
      // leaves the part before the comma empty.
      return string.Format(provider, "({0},{1})", new object[] { m_key, m_value });
    }

    public override String ToString()
    {
      // A null provider makes string.Format use the current culture.
      return ToString(null);
    }

    /// <summary>
    /// The key of the current DictionaryEntry wrapper
    /// </summary>
    
    public string Key
    {
      get
      {
        return m_key;
      }
      set
      {
        // This is a struct, so the setter changes only this copy and not any entry that it was
        // copied from or to.
        m_key = value;
      }
    }

    /// <summary>
    /// The value of the current DictionaryEntry wrapper
    /// </summary>
    
    public ObjectId Value
    {
      get
      {
        return m_value;
      }
      set
      {
        m_value = value;
      }
    }
  }
}
