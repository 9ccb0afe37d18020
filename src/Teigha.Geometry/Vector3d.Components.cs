/*
 * Exposes the vector's x, y and z components under the names m_x, m_y and m_z.
 */
namespace Teigha.Geometry
{
  public partial struct Vector3d
  {

    internal double m_x { get { return x; } }
    internal double m_y { get { return y; } }
    internal double m_z { get { return z; } }
  }
}
