/*
 * Wraps a native dimension-association object as a database object and adds overloads that fill in
 * default arguments. AddToDimensionReactor, RemoveAssociativity and RemovePointRef pass true. Post
 * passes true as its third argument. The parameterless UpdateDimension chains to
 * UpdateDimension(true), which then passes false as its second argument.
 */
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
  [Teigha.Runtime.Wrapper("AcDbDimAssoc")]
  public sealed partial class DimAssoc :
    Teigha.DatabaseServices.DBObject
  {
    internal unsafe OdDbDimAssoc* GetImpObj()
    {
      return (OdDbDimAssoc*)UnmanagedObject.ToPointer();
    }

    protected internal DimAssoc(System.IntPtr unmanagedPointer, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    public void AddToDimensionReactor()
    {
      AddToDimensionReactor(true);
    }

    public void RemoveAssociativity()
    {
      RemoveAssociativity(true);
    }

    public void RemovePointRef()
    {
      RemovePointRef(true);
    }

    public void UpdateDimension([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool update)
    {
      UpdateDimension(update, false);
    }

    public void UpdateDimension()
    {
      UpdateDimension(true);
    }

    public void Post(Teigha.DatabaseServices.ObjectId dimId, Teigha.DatabaseServices.ObjectId dimAssocId)
    {
      Post(dimId, dimAssocId, true);
    }
  }
}
