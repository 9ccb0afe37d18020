/*
 * Default drawable overrule behaviour: each method forwards to the drawable's own Sub method, so
 * an override can call the base method to get the drawable's normal drawing.
 */
namespace Teigha.GraphicsInterface
{
  public abstract partial class DrawableOverrule
  {
    protected DrawableOverrule()
      : base("OdGiDrawableOverrule")
    {
    }

    public virtual int SetAttributes(Drawable drawable, DrawableTraits traits)
    {
      return drawable.SubSetAttributes(traits);
    }

    public virtual bool WorldDraw(Drawable drawable, WorldDraw wd)
    {
      return drawable.SubWorldDraw(wd);
    }

    public virtual void ViewportDraw(Drawable drawable, ViewportDraw vd)
    {
      drawable.SubViewportDraw(vd);
    }

    public virtual int ViewportDrawLogicalFlags(Drawable drawable, ViewportDraw vd)
    {
      return drawable.SubViewportDrawLogicalFlags(vd);
    }
  }
}
