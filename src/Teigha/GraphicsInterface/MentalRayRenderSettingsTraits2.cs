using System;
using System.Runtime.InteropServices;

using Teigha.Runtime;

namespace Teigha.GraphicsInterface
{
  /// <summary>
  /// Extends the base traits with exposure, final-gathering mode and shadow sampling settings. It
  /// stays abstract, so subclasses implement these as well as every inherited setting.
  /// </summary>
  [Wrapper("OdGiMentalRayRenderSettingsTraits2")]
  public abstract class MentalRayRenderSettingsTraits2 : MentalRayRenderSettingsTraits
  {
    /// <summary>
    /// Getter.
    /// </summary>
    public abstract ExposureType ExposureType
    {
      get;
      set;
    }

    /// <summary>
    /// Getter.
    /// </summary>
    public abstract FinalGatheringMode FinalGatheringMode
    {
      get;
      set;
    }

    /// <summary>
    /// Getter.
    /// </summary>
    public abstract double ShadowSamplingMultiplier
    {
      get;
      set;
    }

    /// <summary>
    /// Hides the base method of the same name. It still casts to the base native traits type, so
    /// callers get the same pointer either way.
    /// </summary>
    internal unsafe OdGiMentalRayRenderSettingsTraits* GetImpObj()
    {
      return ((OdGiMentalRayRenderSettingsTraits*)this.UnmanagedObject.ToPointer());
    }
    /// <summary>
    /// This constructor creates a managed wrapper around a corresponding unmanaged OdGiMentalRayRenderSettingsTraits object
    /// </summary>
    /// <param name="unmanagedPointer">A pointer to the unmanaged OdGiMentalRayRenderSettingsTraits instance</param>
    /// <param name="autoDelete">Controls whether the unmanaged OdGiMentalRayRenderSettingsTraits instance will be deleted when this wrapper is garbage collected</param>
    protected internal MentalRayRenderSettingsTraits2(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
  }
}
