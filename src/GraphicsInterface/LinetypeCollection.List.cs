/*
 * A list view over a native array of edge style line types, with an enumerator that reads items by
 * index. Add, Contains, IndexOf and Remove are built from Count, the indexer, Insert and RemoveAt,
 * and values are cast to and from the native line type.
 */
namespace Teigha.GraphicsInterface
{
  partial class LinetypeCollectionEnumerator
  {
    public virtual object Current
    {
      get { return m_col[m_i]; }
    }
  }

  public sealed partial class LinetypeCollection
  {
    public unsafe int Count
    {
      get { return Module1.LinetypeArrayLength(GetImpObj()); }
    }

    public unsafe Linetype this[int index]
    {
      get { return (Linetype)(*Module1.LinetypeArrayAt(GetImpObj(), index)); }
      set { *Module1.LinetypeArrayAt(GetImpObj(), index) = (OdGiEdgeStyle.LineType)value; }
    }

    public int Add(Linetype value)
    {
      Insert(Count, value);
      return Count - 1;
    }

    public bool Contains(Linetype value)
    {
      return IndexOf(value) >= 0;
    }

    public int IndexOf(Linetype value)
    {
      for (int i = 0; i < Count; i++)
        if (this[i] == value)
          return i;
      return -1;
    }

    public unsafe void Insert(int index, Linetype value)
    {
      Module1.LinetypeArrayInsertAt(GetImpObj(), index, (OdGiEdgeStyle.LineType)value);
    }

    public void Remove(Linetype value)
    {
      int index = IndexOf(value);
      if (index >= 0)
        RemoveAt(index);
    }

    /// <summary>
    /// Erases the half-open range from the element's pointer to the one past it, which removes
    /// exactly one item.
    /// </summary>
    public unsafe void RemoveAt(int index)
    {
      OdGiEdgeStyle.LineType* first = Module1.LinetypeArrayAt(GetImpObj(), index);
      Module1.LinetypeArrayErase(GetImpObj(), first, first + 1);
    }
  }
}
