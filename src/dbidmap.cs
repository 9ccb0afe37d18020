/*
 * Two update directions, numbered from 1; a zero value names neither.
 */
using Teigha.Core;

namespace Teigha.DatabaseServices
{
  public enum UpdateDirection
  {
    SourceToData = 1,
    DataToSource = 2
  }
}
