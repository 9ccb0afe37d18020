using System;
using Teigha.Runtime;

namespace Teigha.Export_Import {
  /// <summary>
  /// 
  /// </summary>
  [Wrapper("OdDwfImport")]
  public class DWFImport : RXObject {

    /// <summary>
    /// 
    /// </summary>
    /// <returns></returns>
    unsafe protected internal OdDwfImport* GetImpObj() {
      return (OdDwfImport*)UnmanagedObject.ToPointer();
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="unmanagedPointer"></param>
    /// <param name="autoDelete"></param>
    protected internal DWFImport(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete) {
    }
  } // End class DWFImport
} // End namespace Export_Import
