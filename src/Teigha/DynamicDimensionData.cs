/*
 * Wraps a native dimension-data object for managed code. Create is the public factory, and it
 * passes the pointer and the autoDelete flag straight to the DisposableWrapper base.
 */
using System;
using Teigha.Runtime;
using Teigha.Geometry;


namespace Teigha.DatabaseServices
{
  #region DynamicDimensionData
  [Wrapper("OdDbDimData")]
  public sealed class DynamicDimensionData : DisposableWrapper
  {  
    #region Constructors And The Initializer

    internal DynamicDimensionData(IntPtr unmanagedPointer, bool autoDelete) 
      : base(unmanagedPointer, autoDelete)
    {
    }

    #endregion
    
    #region Wrapper-Specific

    /// <summary>
    /// Casts the wrapped pointer back to the native type for interop calls.
    /// </summary>
    internal unsafe OdDbDimData* GetImpObj()
    {
      return (OdDbDimData*)UnmanagedObject.ToPointer();
    }

    public static DynamicDimensionData Create(IntPtr unmanagedPointer, bool autoDelete)
    {
      return new DynamicDimensionData(unmanagedPointer, autoDelete);
    }

    #endregion
  }
  #endregion
}
