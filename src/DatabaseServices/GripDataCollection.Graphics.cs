namespace Teigha.DatabaseServices
{
  // Shell (graphics): the constructor the sub-entity overrule callbacks call; the overrules area writes the class.
  public sealed partial class GripDataCollection
  {
    internal unsafe GripDataCollection(wg* grips, bool autoDelete)
    {
      throw new Teigha.Runtime.Exception(Teigha.Runtime.ErrorStatus.NotImplementedYet, "Shell: its own area writes it.");
    }
  }
}
