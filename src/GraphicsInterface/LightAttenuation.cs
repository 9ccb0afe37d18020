/*
 * Wraps a native light attenuation record and reads or writes its fields directly in native
 * memory. The attenuation type is the int at the start of the record, and SetLimits stores the
 * start and end limits as doubles at byte offsets 8 and 16. Equality and hashing both follow the
 * native pointer.
 */
using System;
using Teigha.Runtime;
using Teigha.Geometry;

namespace Teigha.GraphicsInterface
{
  [Teigha.Runtime.Wrapper("OdGiLightAttenuation")]
  public sealed class LightAttenuation : RXObject
  {
    protected internal LightAttenuation(System.IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    internal static LightAttenuation Create(System.IntPtr unmanagedPointer, bool bAutoDelete)
    {
      return new LightAttenuation(unmanagedPointer, bAutoDelete);
    }

    internal unsafe OdGiLightAttenuation* GetImpObj()
    {
      return (OdGiLightAttenuation*)UnmanagedObject.ToPointer();
    }

    public override sealed unsafe bool Equals(object obj)
    {
      // Two wrappers are equal only when they point at the same native object; null or any other
      // type gives false.
      LightAttenuation value = obj as LightAttenuation;
      if (value == null) return false;
      return GetImpObj() == value.GetImpObj();
    }

    public override int GetHashCode()
    {
      // Hashing the pointer keeps the hash consistent with Equals.
      return UnmanagedObject.GetHashCode();
    }

    public unsafe void SetLimits(double startLimit, double endLimit)
    {
      OdGiLightAttenuation* pObj = GetImpObj();
      *((double*)((byte*)pObj + 8)) = startLimit;
      *((double*)((byte*)pObj + 16)) = endLimit;
    }

    public unsafe AttenuationType AttenuationType
    {
      get
      {
        return (AttenuationType)(*(int*)GetImpObj());
      }
      set
      {
        *(int*)GetImpObj() = (int)value;
      }
    }
  }
}
