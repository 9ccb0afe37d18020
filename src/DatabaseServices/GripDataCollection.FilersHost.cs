namespace Teigha.DatabaseServices
{
  // Shell (filers-host): the constructor src/Module1.cs calls; the overrules area writes the class.
  public sealed partial class GripDataCollection
  {
    internal unsafe GripDataCollection(wg* grips)
    {
      throw new Teigha.Runtime.Exception(Teigha.Runtime.ErrorStatus.NotImplementedYet, "Shell: its own area writes it.");
    }
  }
}
