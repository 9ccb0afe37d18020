using System;
using Teigha.GraphicsInterface;

namespace Teigha.DatabaseServices
{
  /// <summary>
  /// A database object is a drawable: it draws through the native object's own drawing.
  /// </summary>
  public abstract partial class DBObject
  {
    /// <summary>
    /// Each override passes the native object the unmanaged pointer of the traits or draw context,
    /// so that argument must be backed by a live native object.
    /// </summary>
    protected internal override unsafe int SubSetAttributes(DrawableTraits traits)
    {
      return (int)Module1.DbObjectSubSetAttributes(GetImpObj(), (OdGiDrawableTraits*)traits.UnmanagedObject.ToPointer());
    }

    protected internal override unsafe bool SubWorldDraw(WorldDraw wd)
    {
      return Module1.DbObjectSubWorldDraw(GetImpObj(), (OdGiWorldDraw*)wd.UnmanagedObject.ToPointer());
    }

    protected internal override unsafe void SubViewportDraw(ViewportDraw vd)
    {
      Module1.DbObjectSubViewportDraw(GetImpObj(), (OdGiViewportDraw*)vd.UnmanagedObject.ToPointer());
    }

    protected internal override unsafe int SubViewportDrawLogicalFlags(ViewportDraw vd)
    {
      return (int)Module1.DbObjectSubViewportDrawLogicalFlags(GetImpObj(), (OdGiViewportDraw*)vd.UnmanagedObject.ToPointer());
    }

    // The object's id, null while no database holds the object.
    public override unsafe ObjectId Id { get { return new ObjectId(Module1.DbObjectId(GetImpObj())); } }
    /// <summary>
    /// Persistent means a database holds the object, judged by whether its id is null.
    /// </summary>
    public override bool IsPersistent { get { return !Id.IsNull; } }
  }
}
