using System;

namespace Teigha.DatabaseServices
{
  #region DrawHatchScanAccelerationConstants enumeration

  /// <summary>
  /// Specify the state of hatch acceleration
  /// </summary>
  public enum DrawHatchScanAccelerationConstants
  {
    /// <summary>
    /// Hatch accelerating is off
    /// </summary>
    kDrawHatchScanAccelerationOff,

    /// <summary>
    /// Hatch accelerating is on. The algorithm has constant memory usage.
    /// </summary>
    kDrawHatchScanAccelerationOn,

    /// <summary>
    /// Hatch accelerating is on and algorithm will consume more (but still linear)
    /// memory to reduce the time of the operation.
    /// </summary>
    kDrawHatchScanAccelerationOnQuick
  }

  #endregion

  #region HatchObjectType enumeration
  public enum HatchObjectType
  {
    kHatchObject,
    kGradientObject
  }
  #endregion

  #region HatchPatternType enumeration
  public enum HatchPatternType
  {
    kPreDefinedHatchObject,
    kCustomDefinedHatchObject,
    kUserDefinedHatchObject
  }
  #endregion

  #region HatchLoopTypeBits enumeration
  [Flags]
  public enum HatchLoopTypeBits
  {
    kDefault = 0x0000,
    kExternal = 0x0001,
    kPolyline = 0x0002,
    kDerived = 0x0004,
    kTextbox = 0x0008,
    kOutermost = 0x0010,
    kNotClosed = 0x0020,
    kSelfIntersecting = 0x0040,
    kTextIsland = 0x0080
  }
  #endregion

  #region HatchPatternReadOptions enumeration
  public enum HatchPatternReadOptions
  {
    kCustomOnly = 0x001,
    kDoubleOff = 0x002
  }
  #endregion

  #region OdMlineStyle::Joints enumeration

  [Runtime.WrapperAttribute("OdMlineStyle::Joints")]
  [Flags]
  public enum MlineJoints
  {
    /// <summary>
    /// Vertex joint 
    /// </summary>
    kLineJointVertex = 1,

    /// <summary>
    /// Inner joints
    /// </summary>
    kLineJointInner = 2,

    /// <summary>
    /// Style to produce round cap with no joint
    /// </summary>
    kLineRoundCap = 0x20,
  }
  #endregion

  [Runtime.WrapperAttribute("OdMlineStyle::LinetypeOptions")]
  [Flags]
  public enum MlineLinetypeOptions
  {
    /// <summary>
    /// No ends line caps and fills specified
    /// </summary>
    kLineNoCaps = 0x0000,

    /// <summary>
    /// Specifies if start outer arc is set
    /// </summary>
    kStartArc = 0x0001,

    /// <summary>
    /// Specifies if end outer arc is set
    /// </summary>
    kEndArc = 0x0002,

    /// <summary>
    /// Specifies if both outer arcs are set
    /// </summary>
    kBothArc = 0x0003,

    /// <summary>
    /// Specifies if start inner arcs are set
    /// </summary>
    kStartInnerArc = 0x0004,

    /// <summary>
    /// Specifies if end inner arcs are set
    /// </summary>
    kEndInnerArc = 0x0008,

    /// <summary>
    /// Specifies if both inner arcs are set
    /// </summary>
    kBothInnerArc = 0x000C,

    /// <summary>
    /// Specifies if both start outer
    /// and inner arcs are set
    /// </summary>
    kBothStartArc = kStartArc | kStartInnerArc,

    /// <summary>
    /// Specifies if both end outer
    /// and inner arcs are set
    /// </summary>
    kBothEndArc = kEndArc | kEndInnerArc,

    /// <summary>
    /// Specifies if both inner
    /// and outer arcs are set
    /// </summary>
    kBothOuterAndInnerArc = kBothInnerArc | kBothArc,

    /// <summary>
    /// Specifies if start cap is set
    /// </summary>
    kStartSquareCap = 0x0010,

    /// <summary>
    /// Specifies if end cap is set
    /// </summary>
    kEndSquareCap = 0x0020,

    /// <summary>
    /// Specifies if both end caps are set
    /// </summary>
    kBothSquareCap = 0x0030,

    /// <summary>
    /// Specifies if start round cap is set
    /// </summary>
    kStartRoundCap = 0x0040,

    /// <summary>
    /// Specifies if end round cap is set
    /// </summary>
    kEndRoundCap = 0x0080,

    /// <summary>
    /// Specifies if both round caps are set
    /// </summary>
    kBothRoundCap = 0x00C0,

    /// <summary>
    /// Specifies if start inner round cap is set
    /// </summary>
    kStartInnerRoundCap = 0x0100,

    /// <summary>
    /// Specifies if end inner round cap is set
    /// </summary>
    kEndInnerRoundCap = 0x0200,

    /// <summary>
    /// Specifies if both inner round caps are set
    /// </summary>
    kBothInnerRoundCap = 0x0300,

    /// <summary>
    /// Specifies if both start round inner
    /// and outer caps are set
    /// </summary>
    kBothStartRoundCap = kStartRoundCap | kStartInnerRoundCap,

    /// <summary>
    /// Specifies if both end round inner
    /// and outer caps are set
    /// </summary>
    kBothEndRoundCap = kEndRoundCap | kEndInnerRoundCap,

    /// <summary>
    /// Specifies if both inner and outer caps are set
    /// </summary>
    kBothAllRoundCap = kBothInnerRoundCap | kBothRoundCap,

    /// <summary>
    /// Specifies whether to start with half segment
    /// in pattern
    /// </summary>
    kStartHalfSeg = 0x0400,

    /// <summary>
    /// Specifies whether to end with half segment
    ///in pattern
    /// </summary>
    kEndHalfSeg = 0x0800,

    /// <summary>
    /// Specifies whether to start and end 
    /// with half segment in pattern
    /// </summary>
    kBothHalfSeg = kStartHalfSeg | kEndHalfSeg
  }

}
