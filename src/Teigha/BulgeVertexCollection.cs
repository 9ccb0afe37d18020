/*
 * Holds a hatch loop's vertices and bulges as managed copies. The public constructor starts both
 * arrays empty, while the internal one copies them out of native arrays, so later native changes
 * do not show here.
 */
using System;
using Teigha.Geometry;

namespace Teigha.DatabaseServices
{
  /// <summary>
  /// The vertices and bulges of a polyline hatch loop.
  /// </summary>
  public sealed class BulgeVertexCollection
  {
    internal Point2d[] m_vertices;
    internal double[] m_bulges;

    public BulgeVertexCollection()
    {
      m_vertices = new Point2d[0];
      m_bulges = new double[0];
    }

    internal unsafe BulgeVertexCollection(OdGePoint2dArray* verts, OdGeDoubleArray* bulges)
    {
      m_vertices = new Point2d[verts->length];
      for (int i = 0; i < verts->length; i++)
        m_vertices[i] = new Point2d(verts->data[2 * i], verts->data[2 * i + 1]);
      // The bulge count is taken from its own native array, independent of the vertex count.
      m_bulges = new double[bulges->length];
      for (int i = 0; i < bulges->length; i++)
        m_bulges[i] = bulges->data[i];
    }
  }
}
