using System;

namespace Teigha.Geometry
{
  // Shell (filers-host): the constructor src/Module1.cs calls; the overrules area writes it.
  public partial class Point3dCollection
  {
    internal Point3dCollection(IntPtr unmanagedPointer, bool autoDelete)
    {
      throw new Teigha.Runtime.Exception(Teigha.Runtime.ErrorStatus.NotImplementedYet, "Shell: its own area writes it.");
    }
  }
}
