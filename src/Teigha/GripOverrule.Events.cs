namespace Teigha.DatabaseServices
{
  public abstract partial class GripOverrule
  {
  }
}
