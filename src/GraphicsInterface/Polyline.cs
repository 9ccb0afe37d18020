/*
 * Holds polyline data for the graphics interface and a growable list of such polylines. Polyline
 * is a plain holder of points, a normal and a base subentity marker. PolylineCollection keeps
 * items in an array whose first m_count slots are live, and Add doubles the array when it is full.
 * Indexing and RemoveAt check against m_count rather than the array length.
 */
using System;
using Teigha.Geometry;
using Teigha.Runtime;

namespace Teigha.GraphicsInterface
{
  [Wrapper("OdGiPolyline")]
  public class Polyline
  {
    internal IntPtr m_ipBaseSubEntMarker;
    internal Teigha.Geometry.Vector3d m_vNormal;
    internal Teigha.Geometry.Point3dCollection m_arPoints;

    public Polyline(Teigha.Geometry.Point3dCollection pPoints, Teigha.Geometry.Vector3d normal, IntPtr pBaseSubEntMarker)
      : base()
    {
      m_ipBaseSubEntMarker = pBaseSubEntMarker;
      m_vNormal = normal;
      m_arPoints = pPoints;
    }

    public Polyline() : base()
    {
      // The default marker is -1, with a zero normal and an empty point list.
      IntPtr ipBaseSubEntMarker = new System.IntPtr(-1);
      m_ipBaseSubEntMarker = ipBaseSubEntMarker;
      Vector3d normal = new Vector3d(0, 0, 0);
      m_vNormal = normal;
      m_arPoints = new Point3dCollection();
    }

    public IntPtr BaseSubEntMarker
    {
      get { return m_ipBaseSubEntMarker; }
      set { m_ipBaseSubEntMarker = value; }
    }

    public Teigha.Geometry.Vector3d Normal
    {
      get { return m_vNormal; }
      set { m_vNormal = value; }
    }

    public Teigha.Geometry.Point3dCollection Points
    {
      get { return m_arPoints; }
      set { m_arPoints = value; }
    }
  }

  [Wrapper("OdGiPolylineArray")]
  public class PolylineCollection
  {
    internal int m_count;
    internal Polyline[] m_imp;
    internal Polyline[] GetInternalArray() { return m_imp; }

    public PolylineCollection(int size)
    {
      // size sets the initial capacity, not Count, which starts at zero.
      m_imp = new Polyline[size];
    }

    public PolylineCollection()
    {
      m_imp = new Polyline[10];
    }

    public virtual int Add(Polyline value)
    {
      // Grow(1) doubles the capacity, so 10 becomes 20. From a capacity of 0, the doubled size 0
      // is not above the hint, so the capacity becomes 1.
      if (m_count == m_imp.Length)
        Grow(1);
      m_imp[m_count] = value;
      // Returns the index where the item was stored, then advances the count.
      return m_count++;
    }

    public virtual void Clear()
    {
      // Only the count is reset; stored references stay in the array until they are overwritten.
      m_count = 0;
    }

    public virtual void RemoveAt(int index)
    {
      if (index < 0)
        throw new ArgumentOutOfRangeException("index");
      int count = m_count;
      if (index >= count)
        throw new ArgumentOutOfRangeException("index");
      Polyline[] _imp = m_imp;
      // Shifts the tail left by one: with count 5 and index 1, slots 2 to 4 move to 1 to 3 and the
      // count drops to 4.
      Array.Copy(_imp, index + 1, _imp, index, (count - index) - 1);
      m_count--;
    }

    public virtual int Count
    {
      get { return m_count; }
    }

    public Polyline this[int index]
    {
      get
      {
        if (index < 0)
          throw new ArgumentOutOfRangeException("index");
        // Slots at or beyond Count can still hold items left by Clear or RemoveAt, which is why
        // the bounds check uses Count.
        if (index >= m_count)
          throw new ArgumentOutOfRangeException("index");
        return m_imp[index];
      }

      set
      {
        if (index < 0)
          throw new ArgumentOutOfRangeException("index");
        if (index >= m_count)
          throw new ArgumentOutOfRangeException("index");
        m_imp[index] = value;
      }
    }

    private void Copy(Polyline[] source, int sourceIndex, Polyline[] destination, int destinationIndex, int length)
    {
      Array.Copy(source, sourceIndex, destination, destinationIndex, length);
    }

    private void CopyTo(Polyline[] array, int index)
    {
      Array.Copy(m_imp, 0, array, index, m_count);
    }

    private void Grow(int hint)
    {
      Polyline[] newArr;
      Polyline[] items = m_imp;
      int doubled = items.Length << 1;
      int newSize;
      if (doubled <= hint)
        newSize = hint;
      else
        newSize = doubled;
      newArr = new Polyline[newSize];
      Array.Copy(items, 0, newArr, 0, m_count);
      m_imp = newArr;
    }
  }
}
