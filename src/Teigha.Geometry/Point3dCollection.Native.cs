using System;

namespace Teigha.Geometry
{
  public partial class Point3dCollection
  {
    // the native OdGePoint3dArray this collection stands for: what is added here is added there
    private IntPtr m_native;

    /// <summary>
    /// Reads the native points in at once. Later changes to this collection are written back to the
    /// native array.
    /// </summary>
    internal unsafe Point3dCollection(IntPtr unmanagedPointer, bool autoDelete)
    {
      m_native = unmanagedPointer;
      Reload();
    }

    /// <summary>The native array of the points (made from them when the collection has none).</summary>
    internal unsafe OdGePoint3dArray* NativeArray()
    {
      if (m_native == IntPtr.Zero)
      {
        // The new native array is filled with the current points so that both start out equal.
        m_native = new IntPtr(Module1.PointArrayNew());
        WriteBack();
      }
      return (OdGePoint3dArray*)m_native;
    }

    /// <summary>Reads the points again from the native array.</summary>
    internal unsafe void Reload()
    {
      IntPtr native = m_native;
      // Clearing m_native makes WriteBack do nothing while the list is refilled. Without this,
      // Clear would empty the native array before it is read.
      m_native = IntPtr.Zero;
      Clear();
      OdGePoint3dArray* array = (OdGePoint3dArray*)native;
      for (int i = 0; i < Module1.PointArrayLength(array); i++)
        Add(new Point3d(array->m_pData + i));
      m_native = native;
    }

    private unsafe void WriteBack()
    {
      if (m_native == IntPtr.Zero)
        return;
      // Each change rewrites the whole native array. Adding n points one at a time therefore
      // copies 1+2+…+n points, which is 5050 for 100.
      var points = new OdGePoint3d[Count];
      for (int i = 0; i < Count; i++)
        points[i] = new OdGePoint3d { x = this[i].x, y = this[i].y, z = this[i].z };
      Module1.PointArraySet((OdGePoint3dArray*)m_native, points);
    }

    protected override void InsertItem(int index, Point3d item)
    {
      base.InsertItem(index, item);
      WriteBack();
    }

    protected override void SetItem(int index, Point3d item)
    {
      base.SetItem(index, item);
      WriteBack();
    }

    protected override void RemoveItem(int index)
    {
      base.RemoveItem(index);
      WriteBack();
    }

    protected override void ClearItems()
    {
      base.ClearItems();
      WriteBack();
    }
  }
}
