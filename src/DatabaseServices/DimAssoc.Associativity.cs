/*
 * Each method forwards to the native dimension association: four of them set one named native flag
 * through DimAssocSet, and Post passes the raw dimension id, association id and active flag to
 * DimAssocPost.
 */
namespace Teigha.DatabaseServices
{
  public sealed partial class DimAssoc
  {
    public unsafe void AddToDimensionReactor(bool isAdd)
    {
      Module1.DimAssocSet(GetImpObj(), "DimensionReactor", isAdd);
    }

    public unsafe void RemoveAssociativity(bool force)
    {
      Module1.DimAssocSet(GetImpObj(), "Associative", false);
    }

    public unsafe void RemovePointRef(bool removeAll)
    {
      Module1.DimAssocSet(GetImpObj(), "PointRef", false);
    }

    public unsafe void UpdateDimension(bool update, bool skipReactors)
    {
      Module1.DimAssocSet(GetImpObj(), "Updated", update);
    }

    public unsafe void Post(ObjectId dimId, ObjectId dimAssocId, bool isActive)
    {
      Module1.DimAssocPost(GetImpObj(), dimId.m_id, dimAssocId.m_id, isActive);
    }
  }
}
