/*
 * Reads a curve's start and end parameters from the native curve; setting either one always throws
 * NotImplementedYet, so both values can only be read.
 */
using System;

namespace Teigha.DatabaseServices
{
  public abstract partial class Curve
  {
    public virtual unsafe double StartParam
    {
      get { return Module1.CurveGetStartParam(GetImpObj()); }
      set { throw new Teigha.Runtime.Exception(Teigha.Runtime.ErrorStatus.NotImplementedYet); }
    }

    public virtual unsafe double EndParam
    {
      get { return Module1.CurveGetEndParam(GetImpObj()); }
      set { throw new Teigha.Runtime.Exception(Teigha.Runtime.ErrorStatus.NotImplementedYet); }
    }
  }
}
