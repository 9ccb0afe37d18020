/*
 * Shadow sampling multipliers are ordinal codes 0 to 5, not the factors themselves:
 * SamplingMultiplierOneHalf is 3, not 0.5.
 */
using Teigha.Core;

namespace Teigha.DatabaseServices
{
  [Runtime.WrapperAttribute("AcDbMentalRayRenderSettings::ShadowSamplingMultiplier")]
  public enum ShadowSamplingMultiplier
  {
    SamplingMultiplierZero = 0,
    SamplingMultiplierOneEighth = 1,
    SamplingMultiplierOneFourth = 2,
    SamplingMultiplierOneHalf = 3,
    SamplingMultiplierOne = 4,
    SamplingMultiplierTwo = 5
  }
}
