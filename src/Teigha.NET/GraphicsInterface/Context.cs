/*
 * Defines the managed drawing context over OdGiContext. Its virtual members return fixed defaults:
 * a no-op fast-drag disable, LineWeight000, a new EntityColor, no nesting, and TrueType text
 * support. Four members are abstract. ImpContext fixes PostScript output and boundary clipping to
 * false.
 */
using System;

using Teigha.Runtime;
using Teigha.Colors;
using Teigha.DatabaseServices;
using Teigha.GraphicsSystem;
using Teigha.Geometry;

namespace Teigha.GraphicsInterface
{
  [Wrapper("OdGiContext")]
  public abstract class Context : RXObject
  {
    protected Context(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete) {}
    internal unsafe OdGiContext* GetImpObj()
    { return (OdGiContext*)UnmanagedObject.ToPointer(); }

    public virtual void DisableFastMoveDrag()
    {}
    public virtual LineWeight ByBlockLineWeight
    { get { return LineWeight.LineWeight000; } }

    /// <summary>
    /// Each get builds a new default EntityColor, so changes made to the returned value are not
    /// kept between reads.
    /// </summary>
    public virtual EntityColor EffectiveColor
    { get { return new EntityColor(); } }

    public virtual bool IsNesting
    { get { return false; } }

    public virtual bool SupportsTrueTypeText
    { get { return true; } }
    public abstract Database Database { get; }
    public abstract bool IsPlotGeneration { get; }
    public abstract bool IsPostScriptOut { get; }
    public abstract bool IsBoundaryClipping { get; }
  }

  internal partial class ImpContext: Context
  {
    /// <summary>
    /// Forwards the pointer and ownership flag to Context unchanged.
    /// </summary>
    public ImpContext(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    public override bool IsPostScriptOut
    {
      get { return false; }
    }

    public override bool IsBoundaryClipping
    {
      get { return false; }
    }
  }
}
