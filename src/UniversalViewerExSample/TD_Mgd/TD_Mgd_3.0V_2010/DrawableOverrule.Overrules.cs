namespace Teigha.GraphicsInterface
{
  public abstract partial class DrawableOverrule
  {
    protected DrawableOverrule()
      : base("OdGiDrawableOverrule")
    {
    }
  }
}
