/*
 * Has the Overrule base create the native highlight overrule this managed overrule is linked to.
 */
namespace Teigha.DatabaseServices
{
  public abstract partial class HighlightOverrule
  {
    protected HighlightOverrule()
      : base("OdDbHighlightOverrule")
    {
    }
  }
}
