/*
 * Abstract RXObject wrapper for native point references. Every virtual operation here, from
 * evaluating the point to mirror and xref updates, throws a Teigha.Runtime.Exception with
 * ErrorStatus.NotImplementedYet. A subclass that needs one of them must override it. GetImpObj
 * exposes the stored handle as the native point-reference pointer.
 */
using Teigha.Geometry;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
  [Teigha.Runtime.Wrapper("AcDbPointRef")]
  public abstract class PointRef :
    Teigha.Runtime.RXObject
  {
    protected internal PointRef(System.IntPtr unmanagedObject, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool autoDelete)
      : base(unmanagedObject, autoDelete)
    {
    }

    internal unsafe OdDbPointRef* GetImpObj()
    {
      return (OdDbPointRef*)UnmanagedObject.ToPointer();
    }

    /// <summary>
    /// A type that does not override this throws instead of returning a point, so callers get no
    /// fallback value.
    /// </summary>
    public virtual Point3d EvalPoint()
    {
      throw new Teigha.Runtime.Exception(Teigha.Runtime.ErrorStatus.NotImplementedYet);
    }

    public virtual Teigha.DatabaseServices.FullSubentityPath[] GetEntities([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool getLastPtRef)
    {
      throw new Teigha.Runtime.Exception(Teigha.Runtime.ErrorStatus.NotImplementedYet);
    }

    public virtual void UpdateXrefSubentPath()
    {
      throw new Teigha.Runtime.Exception(Teigha.Runtime.ErrorStatus.NotImplementedYet);
    }

    public virtual void UpdateSubentPath(Teigha.DatabaseServices.IdMapping idMap)
    {
      throw new Teigha.Runtime.Exception(Teigha.Runtime.ErrorStatus.NotImplementedYet);
    }

    /// <summary>
    /// The U1 attribute marshals the returned bool as one byte when it crosses into native code;
    /// this base body throws before any value is returned.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public virtual bool IsGeomErased()
    {
      throw new Teigha.Runtime.Exception(Teigha.Runtime.ErrorStatus.NotImplementedYet);
    }

    /// <summary>
    /// None of the three arguments is read here; the body throws before looking at either id
    /// collection or the flag.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public virtual bool IsXrefObj(Teigha.DatabaseServices.ObjectIdCollection ids1, Teigha.DatabaseServices.ObjectIdCollection ids2, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool isMainObj)
    {
      throw new Teigha.Runtime.Exception(Teigha.Runtime.ErrorStatus.NotImplementedYet);
    }

    public virtual void UpdateDueToMirror([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool inMirror)
    {
      throw new Teigha.Runtime.Exception(Teigha.Runtime.ErrorStatus.NotImplementedYet);
    }
  }
}
