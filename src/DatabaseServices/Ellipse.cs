using System;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
  #region Ellipse

    [Wrapper("AcDbEllipse")]
  public partial class Ellipse : Curve
  {
    #region Constructors, destructor

    protected internal Ellipse(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete)
    {
    }
    
    #endregion
    #region Implementation

    /// <summary>
    /// Same cast as the other wrappers. It is valid only while the unmanaged object is alive.
    /// </summary>
    internal unsafe OdDbEllipse* GetImpObj()
    {
      return (OdDbEllipse*)UnmanagedObject.ToPointer();
    }

    /// <summary>
    /// Attribute: Accesses an ending angle of the arc.
    /// </summary>
    public unsafe double EndAngle
    {
      get
      {
        return Ellipse_endAng_get(GetImpObj());
      }
      set
      {
        Ellipse_endAng_put(GetImpObj(), value);
      }
    }

    /// <summary>
    /// Only the setter is overridden here, so reading EndParam still goes through the Curve
    /// implementation.
    /// </summary>
    public override unsafe double EndParam
    {
      set
      {
        Ellipse_endParam_put(GetImpObj(), value);
      }
    }

    /// <summary>
    /// Attribute: Always returns false.
    /// </summary>
    public bool IsNull
    {
      get
      {
        return false;
      }
    }

    /// <summary>
    /// Attribute: Accesses the radius ratio of the ellipse.
    /// </summary>
    public unsafe double RadiusRatio
    {
      get
      {
        return Ellipse_radiusRatio_get(GetImpObj());
      }
      // Passed straight to the native object with no managed range check.
      set
      {
        Ellipse_radiusRatio_put(GetImpObj(), value);
      }
    }

    /// <summary>
    /// Attribute: Accesses a starting angle of the arc.
    /// </summary>
    public unsafe double StartAngle
    {
      get
      {
        return Ellipse_startAng_get(GetImpObj());
      }
      set
      {
        Ellipse_startAng_put(GetImpObj(), value);
      }
    }

    /// <summary>
    /// As with EndParam, only the setter is replaced and the getter is inherited from Curve.
    /// </summary>
    public override unsafe double StartParam
    {
      set
      {
        Ellipse_startParam_put(GetImpObj(), value);
      }
    }
    #endregion
  }

  #endregion
}
