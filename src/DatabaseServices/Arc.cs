using System;

using Teigha.Runtime;
using Teigha.Geometry;
using Teigha.Core;

namespace Teigha.DatabaseServices
{
  /// <summary>
  /// Represents an ARC object in an Teigha for .NET database
  /// Unmanaged type - OdDbArc
  /// </summary>

  [Wrapper("AcDbArc")]
  public class Arc : Curve
  {
    #region Constructor
    internal unsafe OdDbArc *GetImpObj()
    {
      return (OdDbArc *)UnmanagedObject.ToPointer();
    }
    /// <summary>
    /// Constructs a new instance of this class given a pointer to an unmanaged ObjectDb object
    /// </summary>
    /// <param name="unmanagedPointer">
    /// The unmanaged ObjectDb object pointer</param>
    /// <param name="autoDelete">
    /// Flag that, if true, causes the managed object
    /// to be deleted when the managed object is Disposed</param>
    protected internal Arc(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
    }
    #endregion

    #region Other
    /// <summary>
    /// Gets or sets the end angle
    /// </summary>
    public unsafe double EndAngle
    {
        get
        {
            return m_DbArc.m_DbArc_GetEndAngle(GetImpObj());
        }
        set
        {
            m_DbArc.m_DbArc_SetEndAngle(GetImpObj(), value);
        }
    }

    /// <summary>
    /// Gets the length of the arc
    /// </summary>
    public double Length
    {
      get
      {
        // Example: radius 2 and a sweep of π give about 6.283. Equal start and end angles give 0,
        // not a full circle.
        return TotalAngle * Radius;
      }
    }

    /// <summary>
    /// Gets or sets the radius of the arc
    /// </summary>
    public unsafe double Radius
    {
      get
      {
        return m_DbArc.m_DbArc_GetRadius(GetImpObj());
      }
      set
      {
        m_DbArc.m_DbArc_SetRadius(GetImpObj(), value);
      }
    }

    /// <summary>
    /// Gets or sets the start angle
    /// </summary>
    public unsafe double StartAngle
    {
      get
      {
        return m_DbArc.m_DbArc_GetStartAngle(GetImpObj());
      }
      set
      {
        m_DbArc.m_DbArc_SetStartAngle(GetImpObj(), value);
      }
    }

    /// <summary>
    /// Gets or sets the thickness of the arc.
    /// </summary>
    public unsafe double Thickness
    {
      get
      {
        return m_DbArc.m_DbArc_GetThickness(GetImpObj());
      }
      set
      {
        m_DbArc.m_DbArc_SetThickness(GetImpObj(), value);
      }
    }

    /// <summary>
    /// Gets the total angle that an arc sweeps
    /// </summary>
    /// <value>The total arc angle in radians</value>
    public unsafe double TotalAngle
    {
      get
      {
        // Both angles are read from the native arc on every call. Example: start 5.5, end 0.5
        // gives −5.0, plus 2π ≈ 1.283.
        double angle = m_DbArc.m_DbArc_GetEndAngle(GetImpObj()) - m_DbArc.m_DbArc_GetStartAngle(GetImpObj());

        // Loops rather than one step, so differences of more than one turn are reduced as well.
        if (angle < 0.0)
        {
          do
          {
            angle += 2.0 * Math.PI;
          }
          while (angle < 0.0);
        }

        // A difference of exactly 2π is kept, so the result lies in [0, 2π].
        if (angle > 2.0 * Math.PI)
        {
          do
          {
            angle -= 2.0 * Math.PI;
          }
          while (angle > 2.0 * Math.PI);
        }
        return angle;
      }
    }
    #endregion
  }
}
