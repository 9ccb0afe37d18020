/*
 * Holds managed grid-line settings and copies them into a native grid property record, writing
 * each field at a fixed byte offset.
 */
using System;

using Teigha.Runtime;
using Teigha.Geometry;
using Teigha.GraphicsInterface;
using Teigha.Colors;

namespace Teigha.DatabaseServices
{
  [Wrapper("OdGridProperty")]
  public struct GridPropertyParameter
  {
    public Color Color;

    public double DoubleLineSpacing;

    public GridLineStyle LineStyle;

    public ObjectId Linetype;

    public LineWeight LineWeight;

    public GridProperties PropertyMask;

    public Visibility Visibility;

    internal unsafe void GetGridProperty( OdGridProperty* prop )
    {
      *(int*)prop = (int)this.PropertyMask;
      *(int*)((IntPtr)prop + 4) = (int)LineStyle;
      *(int*)((IntPtr)prop + 8) = (int)LineWeight;
      *(int*)((IntPtr)prop + 12) = (int)Linetype.m_id;
      // The color is copied through a native assignment call rather than a raw store; the next
      // field written starts at offset 32.
      Module1.CmColor_Assign((OdCmColor*)((IntPtr)prop + 16), Color.GetImpObj());
      *(int*)((IntPtr)prop + 32) = (int)Visibility;
      *(double*)((IntPtr)prop + 40) = DoubleLineSpacing;
    }
  }
}
