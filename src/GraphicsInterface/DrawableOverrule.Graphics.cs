namespace Teigha.GraphicsInterface
{
  // Shell (graphics): the members the drawable overrule callbacks call; the overrules area writes the class.
  public abstract partial class DrawableOverrule
  {
    public virtual int SetAttributes(Drawable drawable, DrawableTraits traits) { throw Shell(); }
    public virtual bool WorldDraw(Drawable drawable, WorldDraw wd) { throw Shell(); }
    public virtual void ViewportDraw(Drawable drawable, ViewportDraw vd) { throw Shell(); }
    public virtual int ViewportDrawLogicalFlags(Drawable drawable, ViewportDraw vd) { throw Shell(); }

    static System.Exception Shell()
    {
      return new Teigha.Runtime.Exception(Teigha.Runtime.ErrorStatus.NotImplementedYet, "Shell: its own area writes it.");
    }
  }
}
