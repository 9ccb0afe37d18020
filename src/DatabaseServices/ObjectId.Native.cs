/*
 * Builds a managed id by copying the raw value out of a native id.
 */
namespace Teigha.DatabaseServices
{
  public partial struct ObjectId
  {
    internal unsafe ObjectId(OdDbObjectId* value)
    {
      m_id = value->m_id;
    }
  }
}
