using System;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
  public partial class DBDictionary
  {
    /// <summary>
    /// The number of entries whose objects are not erased
    /// </summary>
    public unsafe int Count
    {
      get { return Module1.DictionaryCount(GetImpObj()); }
    }

    /// <summary>
    /// An enumerator over the entries, skipping erased objects unless the dictionary came from IncludingErased
    /// </summary>
    public unsafe DbDictionaryEnumerator GetEnumerator()
    {
      return new DbDictionaryEnumerator(new IntPtr(Module1.DictionaryNewIterator(GetImpObj())), true, SkipDeleted);
    }

    /// <summary>
    /// The id of the object under the key
    /// </summary>
    public unsafe ObjectId GetAt(string entryName)
    {
      IntPtr id = Module1.DictionaryGetAt(GetImpObj(), entryName);
      // A missing key throws rather than returning a null id; use Contains to test without an
      // exception.
      if (id == IntPtr.Zero)
        throw new Teigha.Runtime.Exception(ErrorStatus.InvalidInput, "No entry " + entryName);
      return new ObjectId(id);
    }

    /// <summary>
    /// Puts the object under the key, adding it to the database when it is in none: the database then owns it
    /// </summary>
    public unsafe ObjectId SetAt(string searchKey, DBObject newValue)
    {
      ObjectId id = new ObjectId(Module1.DictionarySetAt(GetImpObj(), searchKey, newValue.GetImpObj()));
      // After the native call the dictionary side holds the object, so disposing this wrapper must
      // not delete it. If the call throws, the flag is left as it was.
      newValue.AutoDelete = false;
      return id;
    }

    public unsafe bool Contains(string entryName)
    {
      // Same lookup as GetAt, but absence gives false instead of an exception.
      return Module1.DictionaryGetAt(GetImpObj(), entryName) != IntPtr.Zero;
    }

    /// <summary>
    /// Takes the entry out of the dictionary; the object stays in the database
    /// </summary>
    public unsafe ObjectId Remove(string key)
    {
      IntPtr id = Module1.DictionaryRemove(GetImpObj(), key);
      // An absent key throws here too, so removing through IDictionary also throws on a missing
      // key.
      if (id == IntPtr.Zero)
        throw new Teigha.Runtime.Exception(ErrorStatus.InvalidInput, "No entry " + key);
      return new ObjectId(id);
    }
  }
}
