/*
 * A three-state annotative setting where zero means True and one means False.
 */
namespace Teigha.DatabaseServices {
  /// <summary>
  /// 
  /// </summary>
  public enum AnnotativeStates {
    True = 0,
    False = 1,
    NotApplicable = 2
  }
}
