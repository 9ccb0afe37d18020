using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
  [Wrapper("OdDbPropertiesOverrule")]
  public abstract partial class PropertiesOverrule : Overrule
  {
    protected PropertiesOverrule()
      : base("OdDbPropertiesOverrule")
    {
    }

    internal PropertiesOverrule(System.IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
  }
}
