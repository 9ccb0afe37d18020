namespace Teigha.DatabaseServices
{
  public abstract partial class SubentityOverrule
  {
    protected SubentityOverrule()
      : base("OdDbSubentityOverrule")
    {
    }
  }
}
