/*
 * Wraps a native ray as a Curve, adding only the constructor and a cast of UnmanagedObject to the
 * native ray type.
 */
using System;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
  #region Ray

    [Wrapper("AcDbRay")]
  public class Ray : Curve
  {
    #region Constructors, destructor

    protected internal Ray(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete)
    {
    }
    
    #endregion
    #region Implementation
internal unsafe OdDbRay* GetImpObj()
    {
      return (OdDbRay*)UnmanagedObject.ToPointer();
    }
    #endregion
  }

  #endregion
}
