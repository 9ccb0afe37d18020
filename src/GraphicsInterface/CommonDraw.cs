using System;
using Teigha.Geometry;
using Teigha.Runtime;

namespace Teigha.GraphicsInterface
{
  /// <summary>
  /// What a drawable is drawn with: its traits, its geometry and the context of the regeneration.
  /// </summary>
  [Wrapper("OdGiCommonDraw")]
  public abstract partial class CommonDraw : RXObject
  {
    protected internal CommonDraw(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    public abstract RegenType RegenType { get; }
    public abstract bool RegenAbort { get; }
    public abstract SubEntityTraits SubEntityTraits { get; }
    public abstract Geometry RawGeometry { get; }
    public abstract bool IsDragging { get; }
    public abstract double Deviation(DeviationType deviationType, Point3d pointOnCurve);
    public abstract int NumberOfIsolines { get; }
    public abstract Context Context { get; }
  }
}
