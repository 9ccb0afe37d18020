/*
 * Holds one hatch boundary loop, either as 2D curves or as a polyline of bulge vertices. The
 * public constructor chooses the kind from the Polyline flag in the loop type and creates an empty
 * container. The internal constructors build from native curve arrays or from vertex and bulge
 * arrays. In every constructor only one of Curves and Polyline is set, and the other stays null.
 */
using System.Runtime.InteropServices;
using Teigha.Runtime;
using Teigha.Geometry;
using Teigha.GraphicsInterface;

namespace Teigha.DatabaseServices
{
  public sealed class HatchLoop
  {
    private Teigha.Geometry.Curve2dCollection m_curves;
    private HatchLoopTypes m_loopType;
    private BulgeVertexCollection m_polyline;

    public HatchLoop (HatchLoopTypes loopType)
    {
      m_loopType = loopType;
      // Any loop type with the Polyline bit set, even combined with other bits, gets a
      // BulgeVertexCollection; every other type gets a Curve2dCollection.
      if ((loopType & HatchLoopTypes.Polyline) != 0)
        m_polyline = new BulgeVertexCollection();
      else
        m_curves = new Teigha.Geometry.Curve2dCollection();
    }

    internal unsafe HatchLoop (int loopType, OdGeCurve2dPtrArray* edgePtrs)
    {
      m_loopType = (HatchLoopTypes)loopType;
      m_curves = new Teigha.Geometry.Curve2dCollection(edgePtrs);
    }

    internal unsafe HatchLoop (int loopType, OdGePoint2dArray* verts, OdGeDoubleArray* bulges)
    {
      m_polyline = new BulgeVertexCollection(verts, bulges);
      m_loopType = (HatchLoopTypes)loopType;
    }

    public Curve2dCollection Curves
    {
      get
      {
        return m_curves;
      }
    }

    public bool IsPolyline
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        // Tests the bit rather than comparing for equality, so combined flags that include
        // Polyline still count as a polyline.
        return (LoopType & HatchLoopTypes.Polyline) != 0;
      }
    }

    public HatchLoopTypes LoopType
    {
      get
      {
        return m_loopType;
      }
    }

    public BulgeVertexCollection Polyline
    {
      get
      {
        return m_polyline;
      }
    }
  }
}
