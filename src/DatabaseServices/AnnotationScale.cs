/*
 * Wraps a native annotation-scale object as an ObjectContext, passing its pointer and autoDelete
 * flag to the base class.
 */
using System;

using Teigha.Runtime;
using Teigha.Colors;
using Teigha.Geometry;
using Teigha.GraphicsInterface;

namespace Teigha.DatabaseServices
{
  /// <summary>
  /// Unmanaged type - OdDbAnnotationScale
  /// </summary>
  [Wrapper("OdDbAnnotationScale")]
  public class AnnotationScale : ObjectContext
  {
    #region Constructor
    internal AnnotationScale(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    internal unsafe OdDbAnnotationScale* GetImpObj()
    {
      // Reinterprets the pointer stored by the base class as the native type, with no check of its
      // real type.
      return (OdDbAnnotationScale*)UnmanagedObject.ToPointer();
    }
    #endregion
  }
}
