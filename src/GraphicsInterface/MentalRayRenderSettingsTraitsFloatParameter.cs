namespace Teigha.GraphicsInterface
{
  /// <summary>A parameter of the mental ray render settings.</summary>
  public partial struct MentalRayRenderSettingsTraitsFloatParameter
  {
  }
}
