using System;

namespace Teigha.Geometry
{
  // Shell (filers-host): the member src/Module1.cs calls; the geometry area writes the class.
  public sealed partial class Plane
  {
    internal static Plane Create(IntPtr unmanagedPointer, bool autoDelete)
    {
      throw new Teigha.Runtime.Exception(Teigha.Runtime.ErrorStatus.NotImplementedYet, "Shell: its own area writes it.");
    }
  }
}
