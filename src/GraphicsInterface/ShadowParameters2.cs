/*
 * Wraps a native shadow parameters object as a sealed ShadowParameters subtype. Create builds a
 * wrapper for an existing pointer. Equals and GetHashCode both follow that pointer, so two
 * wrappers of one native object compare equal and hash alike.
 */
using System;
using Teigha.Runtime;
using Teigha.Geometry;

namespace Teigha.GraphicsInterface
{
  [Teigha.Runtime.Wrapper("AcGiShadowParameters2")]
  public sealed class ShadowParameters2 : ShadowParameters
  {
    protected internal ShadowParameters2(System.IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    internal static ShadowParameters2 Create(System.IntPtr unmanagedPointer, bool bAutoDelete)
    {
      return new ShadowParameters2(unmanagedPointer, bAutoDelete);
    }

    internal unsafe OdGiShadowParameters2* GetImpObj()
    {
      return (OdGiShadowParameters2*)UnmanagedObject.ToPointer();
    }

    public override sealed unsafe bool Equals(object obj)
    {
      ShadowParameters2 value = obj as ShadowParameters2;
      if (value == null) return false;
      return GetImpObj() == value.GetImpObj();
    }

    public override int GetHashCode()
    {
      return UnmanagedObject.GetHashCode();
    }
  }
}
