using System;
using Teigha.Core;
using Teigha.Geometry;

namespace Teigha.GraphicsInterface
{
  [Runtime.WrapperAttribute("OdGiArcType")]
  public enum ArcType
  {
    ArcSimple = 0,
    ArcSector = 1,
    ArcChord = 2
  }

  /// <summary>
  /// Attributes that may affect WorldDrawSubEntityTraits drawables are processed.
  /// </summary>
  [Runtime.WrapperAttribute("SetAttributesFlags")]
  public enum AttributesFlags
  {
    /// <summary>No attributes affect drawables</summary>
    DrawableNone = 0,

    /// <summary>Drawable has graphic database entity</summary>
    DrawableIsAnEntity = 0x00000001,

    /// <summary>Drawable is used in "nested" context</summary>
    DrawableUsesNesting = 0x00000002,

    /// <summary>Drawable is compound as application of complex draw method set</summary>
    DrawableIsCompoundObject = 0x00000004,

    /// <summary>Drawable occurs transformation of graphic system view independence</summary>
    DrawableViewIndependentViewportDraw = 0x00000008,

    /// <summary>Drawable has graphic database entity which is invisible for graphic output</summary>
    DrawableIsInvisible = 0x00000010,

    /// <summary>Drawable relates to entity which has graphic database attributes</summary>
    DrawableHasAttributes = 0x00000020,

    /// <summary>Drawable has type dependant geometry</summary>
    DrawableRegenTypeDependantGeometry = 0x00000040,

    /// <summary>Drawable is dimension</summary>
    DrawableIsDimension = DrawableIsAnEntity | DrawableIsCompoundObject | 0x00000080,

    /// <summary>Drawable can be regenerated</summary>
    DrawableRegenDraw = 0x00000100,

    /// <summary>
    /// LastFlag is an alias for the highest single bit, 0x100, and must be moved if a higher flag
    /// is added. DrawableIsDimension is 0x85, so it also sets the entity and compound bits.
    /// </summary>
    LastFlag = DrawableRegenDraw
  }

  [Runtime.WrapperAttribute("OdGiMapper::AutoTransform")]
  public enum AutoTransform
  {
    /// <summary>
    /// The zero value is InheritAutoTransform, not None, which is 0x1. So default(AutoTransform)
    /// means inherit.
    /// </summary>
    InheritAutoTransform = 0x0,
    None = 0x1,
    TransformObject = 0x2,
    Model = 0x4
  }
  /// <summary>
  /// Channels assigned to material properties
  /// </summary>
  [Flags]
  public enum ChannelFlags
  {
    None = 0x0,
    UseDiffuse = 0x1,
    UseSpecular = 0x2,
    UseReflection = 0x4,
    UseOpacity = 0x8,
    UseBump = 0x10,
    UseRefraction = 0x20,
    UseNormalMap = 0x40,
    /// <summary>
    /// UseAll is 0x7F. A new channel is left out of it unless it is also ORed in here.
    /// </summary>
    UseAll = (UseDiffuse | UseSpecular | UseReflection | UseOpacity | UseBump | UseRefraction | UseNormalMap)
  }

  /// <summary>
  /// Specifies the default lighting mode for a face.
  /// </summary>
  public enum DefaultLightingType
  {
    OneDistantLight,
    TwoDistantLights
  }

  [Runtime.WrapperAttribute("OdGiDeviationType")]
  public enum DeviationType
  {
    MaxDevForCircle,
    MaxDevForCurve,
    MaxDevForBoundary,
    MaxDevForIsoline,
    MaxDevForFacet
  }
  public enum DiagnosticBSPMode
  {
    Depth,
    Size
  }
  public enum DiagnosticGridMode
  {
    Object,
    World,
    Camera
  }
  public enum DiagnosticMode
  {
    Off,
    Grid,
    Photon,
    Samples,
    BSP
  }
  public enum DiagnosticPhotonMode
  {
    Density,
    Irradiance
  }

  /// <summary>
  /// These values are powers of two, so they can be combined, e.g. Lighting | Materials = 6.
  /// Without [Flags], ToString of a combination prints the number.
  /// </summary>
  public enum DisplaySettings
  {
    None = 0,
    Backgrounds = 1,
    Lighting = 2,
    Materials = 4,
    Textures = 8
  }

  [Runtime.WrapperAttribute("DrawableType")]
  public enum DrawableType
  {
    Geometry = 0,
    DistantLight = 1,
    PointLight = 2,
    SpotLight = 3,
    AmbientLight = 4,
    SolidBackground = 5,
    GradientBackground = 6,
    ImageBackground = 7,
    GroundPlaneBackground = 8,
    Viewport = 9,
    WebLight = 10,
    SkyBackground = 11
  }
  /// <summary> Edge modifiers that may affect the display of edges. </summary>
  public enum EdgeModifiers
  {
    /// <summary>
    /// Each member is a distinct bit, but they are declared out of bit order: Overhang is 0x1 and
    /// Opacity is 0x80. Without [Flags], ToString of a combination such as 0x9 prints only the
    /// number.
    /// </summary>
    None = 0,
    Color = 0x8,
    Linetype = 0x20,
    Jitter = 0x2,
    Width = 0x4,
    HaloGap = 0x10,
    AlwaysOnTop = 0x40,
    Overhang = 0x1,
    Opacity = 0x80
  }

  public enum EdgeModel
  {
    NoEdges = 0
    ,Isolines = 1
    ,FacetEdges = 2
  }
}
