/*
 * Builds a handle from a native handle and exposes its value as a long.
 */
namespace Teigha.DatabaseServices
{
  public partial struct Handle
  {
    internal unsafe Handle(OdDbHandle* value)
    {
      m_value = value->m_value;
    }

    internal long m_Value
    {
      get { return (long)m_value; }
    }
  }
}
