using System;

namespace Teigha.DatabaseServices
{
  // Shell (graphics): the members the sub-entity overrule callbacks call; the entities area writes the struct.
  public partial struct FullSubentityPath
  {
    internal FullSubentityPath(IntPtr unmanagedPath)
    {
      throw new Teigha.Runtime.Exception(Teigha.Runtime.ErrorStatus.NotImplementedYet, "Shell: its own area writes it.");
    }

    internal void CopyToUnmanagedObject(IntPtr unmanagedPath)
    {
      throw new Teigha.Runtime.Exception(Teigha.Runtime.ErrorStatus.NotImplementedYet, "Shell: its own area writes it.");
    }
  }
}
