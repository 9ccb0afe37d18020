/*
 * Enumerates subentity kinds and a two-state visibility; in both, the zero member (Null, Visible)
 * is the default.
 */
using Teigha.Core;

namespace Teigha.DatabaseServices
{
  [Runtime.WrapperAttribute("OdDb::SubentType")]
  public enum SubentityType
  {
    Null,
    Face,
    Edge,
    Vertex,
    MlineCache,
    Class
  }

  public enum Visibility
  {
    Visible = 0,
    Invisible = 1
  }
}
