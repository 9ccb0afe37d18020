using System;
using System.Runtime.InteropServices;

using Teigha.Runtime;

namespace Teigha.GraphicsInterface
{
  /// <summary>
  /// Every setting here is an abstract property with both accessors. A concrete subclass therefore
  /// decides how each value is stored and read, and must supply a getter and a setter for all of
  /// them.
  /// </summary>
  [Wrapper("OdGiMentalRayRenderSettingsTraits")]
  public abstract class MentalRayRenderSettingsTraits : RenderSettingsTraits
  {
    /// <summary>
    /// Getter.
    /// </summary>
    public abstract DiagnosticBSPMode DiagnosticBSPMode
    {
      get;
      set;
    }
  
    /// <summary>
    /// Getter.
    /// </summary>
    public abstract MentalRayRenderSettingsTraitsDiagnosticGridModeParameter DiagnosticGridMode
    {
      get;
      set;
    }
  
    /// <summary>
    /// Getter.
    /// </summary>
    public abstract DiagnosticMode DiagnosticMode
    {
      get;
      set;
    }
  
    /// <summary>
    /// Getter.
    /// </summary>
    public abstract DiagnosticPhotonMode DiagnosticPhotonMode
    {
      get;
      set;
    }
  
    /// <summary>
    /// Getter.
    /// </summary>
    public abstract float EnergyMultiplier
    {
      get;
      set;
    }
  
    /// <summary>
    /// Getter.
    /// </summary>
    public abstract bool ExportMIEnabled
    {
      // U1 makes this bool marshal as a single byte instead of the default four-byte BOOL. The
      // same attribute pair appears on each bool property in this class, on the getter's return
      // and the setter's parameter.
      [return: MarshalAs(UnmanagedType.U1)]
      get;
      [param: MarshalAs(UnmanagedType.U1)]
      set;
    }
  
    public abstract string ExportMIFileName
    {
      get;
      set;
    }
  
    /// <summary>
    /// Getter.
    /// </summary>
    public abstract int FGRayCount
    {
      get;
      set;
    }
  
    /// <summary>
    /// Getter.
    /// </summary>
    public abstract MentalRayRenderSettingsTraitsDoubleRangeParameter FGSampleRadius
    {
      get;
      set;
    }
  
    /// <summary>
    /// Getter.
    /// </summary>
    public abstract MentalRayRenderSettingsTraitsBoolParameter FGSampleRadiusState
    {
      get;
      set;
    }
  
    /// <summary>
    /// Getter.
    /// </summary>
    public abstract bool FinalGatheringEnabled
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get;
      [param: MarshalAs(UnmanagedType.U1)]
      set;
    }
  
    /// <summary>
    /// Getter.
    /// </summary>
    public abstract int GIPhotonsPerLight
    {
      get;
      set;
    }
  
    /// <summary>
    /// Getter.
    /// </summary>
    public abstract int GISampleCount
    {
      get;
      set;
    }
  
    /// <summary>
    /// Getter.
    /// </summary>
    public abstract double GISampleRadius
    {
      get;
      set;
    }
  
    /// <summary>
    /// Getter.
    /// </summary>
    public abstract bool GISampleRadiusEnabled
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get;
      [param: MarshalAs(UnmanagedType.U1)]
      set;
    }
  
    /// <summary>
    /// Getter.
    /// </summary>
    public abstract bool GlobalIlluminationEnabled
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get;
      [param: MarshalAs(UnmanagedType.U1)]
      set;
    }
  
    /// <summary>
    /// Getter.
    /// </summary>
    public abstract double LightLuminanceScale
    {
      get;
      set;
    }

    /// <summary>
    /// Getter.
    /// </summary>
    public abstract int MemoryLimit
    {
      get;
      set;
    }

    /// <summary>
    /// Getter.
    /// </summary>
    public abstract MentalRayRenderSettingsTraitsTraceParameter PhotonTraceDepth
    {
      get;
      set;
    }

    /// <summary>
    /// Getter.
    /// </summary>
    public abstract IntPtr ProgressMonitor
    {
      // Typed as a raw IntPtr, so no managed type checking or lifetime tracking applies to the
      // value passed through here.
      get;
      set;
    }

    /// <summary>
    /// Getter.
    /// </summary>
    public abstract MentalRayRenderSettingsTraitsTraceParameter RayTraceDepth
    {
      get;
      set;
    }

    /// <summary>
    /// Getter.
    /// </summary>
    public abstract bool RayTraceEnabled
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get;
      [param: MarshalAs(UnmanagedType.U1)]
      set;
    }

    /// <summary>
    /// Getter.
    /// </summary>
    public abstract MentalRayRenderSettingsTraitsIntegerRangeParameter Sampling
    {
      get;
      set;
    }

    /// <summary>
    /// Getter.
    /// </summary>
    public abstract MentalRayRenderSettingsTraitsFloatParameter SamplingContrastColor
    {
      get;
      set;
    }

    /// <summary>
    /// Getter.
    /// </summary>
    public abstract MentalRayRenderSettingsTraitsSamplingParameter SamplingFilter
    {
      get;
      set;
    }

    /// <summary>
    /// Getter.
    /// </summary>
    public abstract bool ShadowMapEnabled
    {
[return: MarshalAs(UnmanagedType.U1)]
      get;
[param: MarshalAs(UnmanagedType.U1)]
      set;
    }

    /// <summary>
    /// Getter.
    /// </summary>
    public abstract ShadowMode ShadowMode
    {
      get;
      set;
    }

    /// <summary>
    /// Getter.
    /// </summary>
    public abstract TileOrder TileOrder
    {
      get;
      set;
    }

    /// <summary>
    /// Getter.
    /// </summary>
    public abstract int TileSize
    {
      get;
      set;
    }

    /// <summary>
    /// Reinterprets the base wrapper's handle as the native render settings traits type without
    /// copying. The derived class declares a method of the same name, which hides this one when
    /// called through that type.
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
    protected internal MentalRayRenderSettingsTraits(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
  }
}
