/*
 * Wraps a native AcDbMaterial as a DBObject, exposing only construction from an unmanaged pointer
 * and a cast of that pointer to OdDbMaterial.
 */
using System;

using Teigha.Colors;
using Teigha.Core;
using Teigha.GraphicsInterface;
using Teigha.GraphicsSystem;
using Teigha.Geometry;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
  [Wrapper("AcDbMaterial")]
  public class Material : DBObject
  {
    internal Material(IntPtr unmanagedObjPtr, bool autoDelete)
      : base(unmanagedObjPtr, autoDelete)
    { }

    internal unsafe OdDbMaterial* GetImpObj()
    {
      return (OdDbMaterial*)UnmanagedObject.ToPointer();
    }
  }
}
