/*
 * Holds sweep settings: alignment, bank, intersection checking, draft and twist angles, draft
 * distances, scale, base point and the path and sweep entity transforms. The copy constructor
 * copies every property from another instance.
 */
using Teigha.Runtime;
using Teigha.Geometry;

namespace Teigha.DatabaseServices
{
  [Wrapper("OdDbSweepOptions")]
  public sealed class SweepOptions
  {
    /// <summary>
    /// Unit scale; everything else zero.
    /// </summary>
    public SweepOptions()
    {
      ScaleFactor = 1.0;
    }

    /// <summary>
    /// other must not be null, since its properties are read directly.
    /// </summary>
    public SweepOptions(SweepOptions other)
    {
      Align = other.Align;
      AlignAngle = other.AlignAngle;
      AlignStart = other.AlignStart;
      Bank = other.Bank;
      CheckIntersections = other.CheckIntersections;
      DraftAngle = other.DraftAngle;
      EndDraftDist = other.EndDraftDist;
      ScaleFactor = other.ScaleFactor;
      StartDraftDist = other.StartDraftDist;
      TwistAngle = other.TwistAngle;
      // BasePoint and both transforms are structs, their addresses being taken elsewhere in this
      // code, so these assignments copy the values.
      BasePoint = other.BasePoint;
      PathEntityTransform = other.PathEntityTransform;
      SweepEntityTransform = other.SweepEntityTransform;
    }

    public SweepOptionsAlignOption Align { get; set; }
    public double AlignAngle { get; set; }
    public bool AlignStart { get; set; }
    public bool Bank { get; set; }
    public bool CheckIntersections { get; set; }
    public double DraftAngle { get; set; }
    public double EndDraftDist { get; set; }
    public double ScaleFactor { get; set; }
    public double StartDraftDist { get; set; }
    public double TwistAngle { get; set; }
    public Point3d BasePoint { get; set; }
    public Matrix3d PathEntityTransform { get; set; }
    public Matrix3d SweepEntityTransform { get; set; }
  }
}
