/*
 * Wraps a pointer to a native OdGiMaterialColor as an RXObject. When auto-delete is set, disposal
 * frees that memory with Core.Utility.Free.
 */
using System;

using Teigha.DatabaseServices;
using Teigha.Geometry;
using Teigha.Runtime;

namespace Teigha.GraphicsInterface
{
  [Wrapper("OdGiMaterialColor")]
  public sealed class MaterialColor : RXObject
  {
    internal MaterialColor(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    protected override unsafe void DeleteUnmanagedObject()
    {
      Core.Utility.Free(GetImpObj());
    }

    internal unsafe OdGiMaterialColor* GetImpObj()
    {
      return (OdGiMaterialColor*)UnmanagedObject.ToPointer();
    }
    public sealed override unsafe bool Equals(object other)
    {
      MaterialColor color = other as MaterialColor;
      if (color == null)
        return false;
      // Equality is pointer identity, not content. Two wrappers around separate native colors with
      // the same values are unequal, and GetHashCode follows the pointer to match.
      return GetImpObj() == color.GetImpObj();
    }
    public sealed override int GetHashCode()
    {
      return UnmanagedObject.GetHashCode();
    }
  }
}
