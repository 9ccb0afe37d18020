/*
 * Declares the MlineJustification enumeration of justification values.
 */
namespace Teigha.DatabaseServices
{
  public enum MlineJustification
  {
  }
}
