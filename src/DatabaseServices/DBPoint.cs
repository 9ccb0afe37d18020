/*
 * Wraps a native point entity in a managed Entity. Each property call casts the held unmanaged
 * pointer to the native point type and passes it to a native getter or setter. No value is kept on
 * the managed side, so every read reflects the native object's current state.
 */
using System;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
  #region DBPoint

    [Wrapper("AcDbPoint")]
  public partial class DBPoint : Entity
  {
    #region Constructors, destructor

    /// <summary>
    /// Passes the raw pointer and the autoDelete flag unchanged to the Entity base constructor.
    /// </summary>
    protected internal DBPoint(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete)
    {
    }
    
    #endregion
    #region Implementation

    /// <summary>
    /// Reinterprets UnmanagedObject as the native point type, and both properties route through
    /// this cast.
    /// </summary>
    internal unsafe OdDbPoint* GetImpObj()
    {
      return (OdDbPoint*)UnmanagedObject.ToPointer();
    }

    /// <summary>
    /// Attribute: Accesses the ECS rotation of this PointDb
    /// </summary>
    public unsafe double EcsRotation
    {
      get
      {
        return DBPoint_ecsRotation_get(GetImpObj());
      }
      set
      {
        DBPoint_ecsRotation_put(GetImpObj(), value);
      }
    }

    /// <summary>
    /// Attribute: Return thickness of this point
    /// </summary>
    public unsafe double Thickness
    {
      get
      {
        return DBPoint_thickness_get(GetImpObj());
      }
      set
      {
        DBPoint_thickness_put(GetImpObj(), value);
      }
    }
    #endregion
  }

  #endregion
}
