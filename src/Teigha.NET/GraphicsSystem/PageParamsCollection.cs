/*
 * Typed list of PageParams built on CollectionBase. The typed Add, Insert, Remove, Contains,
 * IndexOf and CopyTo use InnerList, skipping the OnValidate hook. The typed indexer's setter goes
 * through List, so OnValidate throws InvalidCastException there for null or any other type. The
 * explicit IList indexer uses InnerList and checks nothing.
 */
namespace Teigha.GraphicsSystem
{
  public class PageParamsCollection :
    System.Collections.CollectionBase, System.Collections.IList
  {
    public PageParamsCollection() {}

    public int Add(Teigha.GraphicsSystem.PageParams value)
    {
      // Returns the new element's index, for example 0 for the first item; null is accepted
      // because InnerList skips OnValidate.
      return InnerList.Add(value);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public bool Contains(Teigha.GraphicsSystem.PageParams value)
    {
      return InnerList.Contains(value);
    }

    public void CopyTo(Teigha.GraphicsSystem.PageParams[] array, int index)
    {
      InnerList.CopyTo(array, index);
    }

    public int IndexOf(Teigha.GraphicsSystem.PageParams value)
    {
      return InnerList.IndexOf(value);
    }

    public void Insert(int index, Teigha.GraphicsSystem.PageParams value)
    {
      InnerList.Insert(index, value);
    }

    protected override void OnValidate(object value)
    {
      if (value as Teigha.GraphicsSystem.PageParams == null)
      {
        throw new System.InvalidCastException();
      }
    }

    public void Remove(Teigha.GraphicsSystem.PageParams value)
    {
      InnerList.Remove(value);
    }

    public Teigha.GraphicsSystem.PageParams this[int index]
    {
      get
      {
        return ((Teigha.GraphicsSystem.PageParams)List[index]);
      }
      set
      {
        List[index] = value;
      }
    }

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
