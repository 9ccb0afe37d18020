/*
 * Default handling for a transform overrule: each method hands the entity and matrix to the native
 * base behaviour and throws on a failing status.
 */
using Teigha.Geometry;

namespace Teigha.DatabaseServices
{
  public abstract partial class TransformOverrule
  {
    protected TransformOverrule()
      : base("OdDbTransformOverrule")
    {
    }

    public virtual unsafe void TransformBy(Entity entity, Matrix3d transform)
    {
      Module1.CheckResult(Module1.MgTransformOverrule_TransformByBase((MgTransformOverrule*)GetImpObj(), entity.GetImpObj(), (OdGeMatrix3d*)&transform));
    }

    public virtual unsafe Entity GetTransformedCopy(Entity entity, Matrix3d transform)
    {
      // The copy comes back in a native smart pointer; its object is wrapped with autoDelete
      // false.
      OdDbEntityPtr copy = default(OdDbEntityPtr);
      Module1.CheckResult(Module1.MgTransformOverrule_GetTransformedCopyBase((MgTransformOverrule*)GetImpObj(), entity.GetImpObj(), (OdGeMatrix3d*)&transform, &copy));
      return (Entity)Teigha.Runtime.RXObject.Create(new System.IntPtr(copy.m_pObject), false);
    }

    public virtual unsafe void Explode(Entity entity, DBObjectCollection entitySet)
    {
      // The exploded pieces are written into the native array behind entitySet.
      Module1.CheckResult(Module1.MgTransformOverrule_ExplodeBase((MgTransformOverrule*)GetImpObj(), entity.GetImpObj(), (RxObjectPtrArray*)entitySet.UnmanagedObject));
    }
  }
}
