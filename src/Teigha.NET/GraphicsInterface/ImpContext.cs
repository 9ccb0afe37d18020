/*
 * Answers the graphics context's questions by asking its native context: the database comes back
 * as a wrapper that does not own it.
 */
using System;
using Teigha.DatabaseServices;
using Teigha.Runtime;

namespace Teigha.GraphicsInterface
{
  internal unsafe partial class ImpContext
  {
    public override Database Database
    {
      get { return (Database)RXObject.Create(new IntPtr(Module1.GiContextDatabase(GetImpObj())), false); }
    }

    public override bool IsPlotGeneration
    {
      get { return Module1.GiContextIsPlotGeneration(GetImpObj()); }
    }
  }
}
