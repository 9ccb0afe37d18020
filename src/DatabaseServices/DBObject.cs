using System;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
  /// <summary>
  /// Base of the wrappers of the objects a drawing database holds.
  /// </summary>
  [Wrapper("AcDbObject")]
  public abstract partial class DBObject : Teigha.GraphicsInterface.Drawable
  {
    protected internal DBObject(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    internal unsafe OdDbObject* GetImpObj()
    {
      return (OdDbObject*)UnmanagedObject.ToPointer();
    }
  }
}
