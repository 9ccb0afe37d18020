/*
 * Three evaluation outcomes numbered 0 to 2; kFailed is the default.
 */
namespace Teigha.DatabaseServices
{
  public enum AcEvaluationStatus
  {
    kFailed,
    kUnavailable,
    kValueChanged
  }

}
