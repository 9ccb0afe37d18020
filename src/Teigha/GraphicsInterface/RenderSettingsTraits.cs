using System;
using System.Runtime.InteropServices;

using Teigha.Runtime;

namespace Teigha.GraphicsInterface
{
  /// <summary>
  /// Abstract root of the render settings wrappers. Each bool property marshals as one byte through
  /// U1 on both accessors, and derived traits add their settings on top of these.
  /// </summary>
  [Wrapper("OdGiRenderSettingsTraits")]
  public abstract class RenderSettingsTraits : NonEntityTraits
  {
    /// <summary>
    /// Getter.
    /// </summary>
    public abstract bool BackFacesEnabled
    {
      // U1 keeps this bool to a single byte across the interop boundary, rather than the four-byte
      // default.
      [return: MarshalAs(UnmanagedType.U1)]
      get;
      [param: MarshalAs(UnmanagedType.U1)]
      set;
    }

    /// <summary>
    /// Getter.
    /// </summary>
    public abstract bool DiagnosticBackgroundEnabled
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get;
      [param: MarshalAs(UnmanagedType.U1)]
      set;
    }

    /// <summary>
    /// Getter.
    /// </summary>
    public abstract bool MaterialEnabled
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get;
      [param: MarshalAs(UnmanagedType.U1)]
      set;
    }

    /// <summary>
    /// Getter.
    /// </summary>
    public abstract bool ShadowsEnabled
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get;
      [param: MarshalAs(UnmanagedType.U1)]
      set;
    }

    /// <summary>
    /// Getter.
    /// </summary>
    public abstract bool TextureSampling
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get;
      [param: MarshalAs(UnmanagedType.U1)]
      set;
    }

    /// <summary>
    /// Getter.
    /// </summary>
    public abstract double ModelScaleFactor
    {
      get;
      set;
    }

    /// <summary>
    /// Casts the base handle to the native render settings traits type without copying. Derived
    /// classes declare a same-named method that hides this one.
    /// </summary>
    internal unsafe OdGiRenderSettingsTraits* GetImpObj()
    {
      return ((OdGiRenderSettingsTraits*)this.UnmanagedObject.ToPointer());
    }
    /// <summary>
    /// This constructor creates a managed wrapper around a corresponding unmanaged OdGiRenderSettingsTraits object
    /// </summary>
    /// <param name="unmanagedPointer">A pointer to the unmanaged OdGiRenderSettingsTraits instance</param>
    /// <param name="autoDelete">Controls whether the unmanaged OdGiRenderSettingsTraits instance will be deleted when this wrapper is garbage collected</param>
    protected internal RenderSettingsTraits(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
  }
}
