/*
 * Defines managed wrappers over native drawing trait and drawable objects, where each class reads
 * its native pointer from UnmanagedObject and casts it to the matching native type. The abstract
 * bases declare the members that subclasses implement. The internal Imp classes are minimal
 * concrete forms whose overrides either throw NotSupportedException, do nothing or return fixed
 * values. SubEntityTraits keeps shadow flags in a managed field, while selection markers are
 * passed to native code.
 */
using System;
using Teigha.Runtime;
using Teigha.DatabaseServices;
using Teigha.Geometry;

namespace Teigha.GraphicsInterface
{
  [Wrapper("OdGiDrawableTraits")]
  public abstract class DrawableTraits : RXObject
  {
    /// <summary>
    /// These are bit flags, so a layer that is both Off and Frozen carries 1|2 = 3.
    /// </summary>
    [Flags]
    [Wrapper("OdGiDrawableTraits::LayerFlags")]
    public enum LayerFlags
    {
      None = 0,
      Off = 1,
      Frozen = 2,
      Zero = 4
    }
    internal unsafe OdGiDrawableTraits* GetImpObj()
    {
      return (OdGiDrawableTraits*)UnmanagedObject.ToPointer();
    }
    protected abstract void SetLayerFlags(LayerFlags flags);
    /// <summary>
    /// Native code passes the flags as a byte. The cast keeps the raw bits, so bits outside the
    /// declared values pass through unchanged.
    /// </summary>
    internal void SetLayerFlagsInternal(byte flags)
    {
      this.SetLayerFlags((LayerFlags)flags);
    }
    protected DrawableTraits(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
    public abstract void AddLight(ObjectId lightId);
    public abstract void SetupForEntity(Entity entity);
  }

  /// <summary>
  /// Calling any of its three overrides throws NotSupportedException. Only the constructor and the
  /// inherited members are usable.
  /// </summary>
  internal class ImpDrawableTraits : DrawableTraits
  {
    protected override sealed void SetLayerFlags(LayerFlags flags)
    {
      throw new NotSupportedException();
    }
    public ImpDrawableTraits(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
    public override sealed void AddLight(ObjectId lightId)
    {
      throw new NotSupportedException();
    }
    public override sealed void SetupForEntity(Entity entity)
    {
      throw new NotSupportedException();
    }
  }

  [Wrapper("OdGiSubEntityTraits")]
  public abstract class SubEntityTraits : DrawableTraits
  {
    /// <summary>
    /// Backs the ShadowFlags property and is held only on the managed side. The native traits
    /// object is never updated from it.
    /// </summary>
    private Teigha.GraphicsInterface.ShadowFlags shadowFlags;

    public abstract short Color { get; set; }
    public abstract int DrawFlags { get; set; }

    public abstract FillType FillType { get; set; }

    /// <summary>
    /// Set special selection marker
    /// </summary>
    public virtual void SetSelectionMarker(IntPtr markerId)
    {
      // Hands the marker straight to native code, using the pointer cast to OdGiSubEntityTraits.
      unsafe { Module1.GiSubEntityTraitsSetSelectionMarker(GetImpObj(), markerId); }
    }

    public abstract ObjectId Layer { get; set; }
    public abstract ObjectId LineType { get; set; }
    public abstract double LineTypeScale { get; set; }
    public abstract LineWeight LineWeight { get; set; }
    public abstract Mapper Mapper
    {
      get;
      set;
    }
    public abstract ObjectId Material { get; set; }
    
    public abstract PlotStyleDescriptor PlotStyleDescriptor { get; set; }

    public abstract bool Sectionable { get; set; }
    public abstract bool SelectionOnlyGeometry { get; set; }
    public virtual ShadowFlags ShadowFlags
    {
      get
      {
        return this.shadowFlags;
      }
      set
      {
        this.shadowFlags = value;
      }
    }
    public abstract double Thickness { get; set; }
    public abstract Teigha.Colors.EntityColor TrueColor { get; set; }
    public abstract ObjectId VisualStyle
    {
      get;
      set;
    }
    public abstract Teigha.Colors.Transparency Transparency { get; set; }

    protected SubEntityTraits(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
    /// <summary>
    /// Hides the base GetImpObj, so that calls made through this type receive the pointer typed as
    /// OdGiSubEntityTraits.
    /// </summary>
    internal unsafe OdGiSubEntityTraits* GetImpObj()
    {
      return (OdGiSubEntityTraits*)UnmanagedObject.ToPointer();
    }
  }

  internal partial class ImpSubEntityTraits : SubEntityTraits
  {
    public ImpSubEntityTraits(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
    /// <summary>
    /// Layer flags and entity setup are silently ignored here, whereas ImpDrawableTraits throws for
    /// them.
    /// </summary>
    protected override sealed void SetLayerFlags(LayerFlags flags) { }
    public override sealed void SetupForEntity(Entity entity) { }
    /// <summary>
    /// Each read returns a newly constructed default descriptor and writes are discarded, so a
    /// value that is set cannot be read back.
    /// </summary>
    public override sealed PlotStyleDescriptor PlotStyleDescriptor
    {
      get
      {
        return new PlotStyleDescriptor();
      }
      set
      {
      }
    }
  }

  [Wrapper("AcGiDrawable")]
  public abstract class Drawable : RXObject
  {
    internal unsafe OdGiDrawable* GetImpObj()
    {
      return (OdGiDrawable*)UnmanagedObject.ToPointer();
    }
    /// <summary>
    /// Subclasses supply the drawing steps: setting attributes on the given traits, drawing per
    /// viewport or in world space, and reporting viewport logical flags.
    /// </summary>
    protected internal abstract int SubSetAttributes(DrawableTraits traits);
    protected internal abstract void SubViewportDraw(ViewportDraw vd);
    protected internal abstract int SubViewportDrawLogicalFlags(ViewportDraw vd);
    protected internal abstract bool SubWorldDraw(WorldDraw wd);
    public abstract ObjectId Id { get; }
    public abstract bool IsPersistent { get; }
    protected internal Drawable(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
  }
  internal class ImpDrawable : Drawable
  {
    protected internal ImpDrawable(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete) { }
    /// <summary>
    /// The stub reports 1 from both integer callbacks and true from SubWorldDraw, without drawing
    /// anything. It also exposes a default ObjectId and reports that it is not persistent.
    /// </summary>
    protected internal override sealed int SubSetAttributes(DrawableTraits traits)
    {
      return 1;
    }
    protected internal override sealed void SubViewportDraw(ViewportDraw vd) { }
    protected internal override sealed int SubViewportDrawLogicalFlags(ViewportDraw vd)
    {
      return 1;
    }
    protected internal override sealed bool SubWorldDraw(WorldDraw wd) { return true; }
    public override ObjectId Id { get { return new ObjectId(); } }
    public override bool IsPersistent { get { return false; } }
  }
}
