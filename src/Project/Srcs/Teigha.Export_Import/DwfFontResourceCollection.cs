/*
 * Typed list of DWFFontResource built on CollectionBase. The typed Add, Insert, Remove, Contains,
 * IndexOf and CopyTo work on InnerList directly, which skips CollectionBase's OnValidate hook. The
 * typed indexer's setter goes through List and therefore through OnValidate, which throws
 * InvalidCastException for null or any other type.
 */
using Teigha.Export_Import;

namespace Teigha.Export_Import
{
  public class DwfFontResourceCollection :
    System.Collections.CollectionBase, System.Collections.IList
  {
    public DwfFontResourceCollection() {}

    public int Add(Teigha.Export_Import.DWFFontResource value)
    {
      return InnerList.Add(value);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public bool Contains(Teigha.Export_Import.DWFFontResource value)
    {
      return InnerList.Contains(value);
    }

    public void CopyTo(Teigha.Export_Import.DWFFontResource[] array, int index)
    {
      InnerList.CopyTo(array, index);
    }

    public int IndexOf(Teigha.Export_Import.DWFFontResource value)
    {
      return InnerList.IndexOf(value);
    }

    public void Insert(int index, Teigha.Export_Import.DWFFontResource value)
    {
      InnerList.Insert(index, value);
    }

    protected override void OnValidate(object value)
    {
      if (value as Teigha.Export_Import.DWFFontResource == null)
      {
        throw new System.InvalidCastException();
      }
    }

    public void Remove(Teigha.Export_Import.DWFFontResource value)
    {
      InnerList.Remove(value);
    }

    public Teigha.Export_Import.DWFFontResource this[int index]
    {
      get
      {
        return ((Teigha.Export_Import.DWFFontResource)List[index]);
      }
      set
      {
        List[index] = value;
      }
    }

    /// <summary>
    /// Uses InnerList in both directions, so a value set here is not checked, and the typed
    /// getter's cast throws later if it is not a DWFFontResource.
    /// </summary>
    object System.Collections.IList.this[int index]
    {
      get
      {
        return InnerList[index];
      }
      set
      {
        InnerList[index] = value;
      }
    }
  }
}
