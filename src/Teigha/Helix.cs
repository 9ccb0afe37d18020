using System;
using System.ComponentModel;

using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
  /// <summary>
  /// Helix adds no members of its own here. All of its behaviour comes from Spline.
  /// </summary>
  [Wrapper("AcDbHelix")]
  [TypeDescriptionProvider(typeof(Teigha.ComponentModel.TypeDescriptionProvider<Helix>))]
  public class Helix : Spline
  {
    #region Constructors And The Initializer

    /// <summary>
    /// Used internally by the wrapper code, should not be called directly.
    /// </summary>
    internal Helix(IntPtr unmanagedObjPtr, bool autoDelete)
      : base(unmanagedObjPtr, autoDelete)
    {
    }

    /// <summary>
    /// Reinterprets the same unmanaged pointer that Spline wraps.
    /// </summary>
    internal unsafe OdDbHelix* GetImpObj()
    {
      return (OdDbHelix*)UnmanagedObject.ToPointer();
    }
    #endregion
  }
}
