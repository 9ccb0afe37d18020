/*
 * Declares a chain of three abstract light traits wrappers, general, standard and distant, each
 * over the same native pointer. Every level defines its own GetImpObj, which hides the one above
 * and reinterprets the pointer as that level's native type. Code in each class therefore gets a
 * pointer typed for its own level.
 */
using System;
using Teigha.Runtime;
using Teigha.Geometry;

namespace Teigha.GraphicsInterface
{
  [Wrapper("OdGiLightTraits")]
  public abstract class LightTraits : NonEntityTraits
  {
    /// <summary>
    /// Each concrete light reports and switches its on state through this property.
    /// </summary>
    public abstract bool On
    {
      get;
      set;
    }

    protected internal LightTraits(System.IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    internal unsafe OdGiLightTraits* GetImpObj()
    {
      return (OdGiLightTraits*)UnmanagedObject.ToPointer();
    }
  }

  [Wrapper("OdGiStandardLightTraits")]
  public abstract class StandardLightTraits : LightTraits
  {
    protected internal StandardLightTraits(System.IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    internal unsafe OdGiStandardLightTraits* GetImpObj()
    {
      return (OdGiStandardLightTraits*)UnmanagedObject.ToPointer();
    }
  }

  [Wrapper("OdGiDistantLightTraits")]
  public abstract class DistantLightTraits : StandardLightTraits
  {
    protected internal DistantLightTraits(System.IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    internal unsafe OdGiDistantLightTraits* GetImpObj()
    {
      return (OdGiDistantLightTraits*)UnmanagedObject.ToPointer();
    }
  }
}
