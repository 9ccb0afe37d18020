namespace Teigha.DatabaseServices
{
  // Shell (overrules): the member src/Module1.2.cs calls; the entities area writes FullSubentityPath.
  public partial struct FullSubentityPath
  {
    internal void CopyToUnmanagedObject(System.IntPtr unmanagedObject)
    {
      throw new Teigha.Runtime.Exception(Teigha.Runtime.ErrorStatus.NotImplementedYet, "Shell: its own area writes it.");
    }
  }
}
