using System;
using Teigha.Runtime;
using Teigha.Geometry;
using Teigha.GraphicsInterface;

namespace Teigha.DatabaseServices
{
  [Wrapper("OdDbVisualStyle")]
  public class DBVisualStyle : DBObject
  {
    #region Constructors And The Initializer

    /// <summary>
    /// Used internally by the wrapper code, should not be called directly.
    /// </summary>
    protected internal DBVisualStyle(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    internal static DBVisualStyle Create(IntPtr unmanagedPointer, bool bAutoDelete)
    {
      return new DBVisualStyle(unmanagedPointer, bAutoDelete);
    }

    #endregion

    internal unsafe OdDbVisualStyle* GetImpObj()
    {
      IntPtr intPtr = UnmanagedObject;
      return (OdDbVisualStyle*)intPtr.ToPointer();
    }

    public unsafe Teigha.GraphicsInterface.DisplayStyle DisplayStyle
    {
      get
      {
        Teigha.GraphicsInterface.DisplayStyle rtrRetVal = new Teigha.GraphicsInterface.DisplayStyle();
        Module1.nik(rtrRetVal.GetImpObj(), Module1.oyn(GetImpObj()));
        return rtrRetVal;
      }
      set
      {
        Module1.oym(GetImpObj(), value.GetImpObj());
      }
    }
    public unsafe Teigha.GraphicsInterface.EdgeStyle EdgeStyle
    {
      get
      {
        Teigha.GraphicsInterface.EdgeStyle rtrRetVal = new Teigha.GraphicsInterface.EdgeStyle();
        Module1.mve(rtrRetVal.GetImpObj(), Module1.oyl(GetImpObj()));
        return rtrRetVal;
      }
      set
      {
        Module1.oyk(GetImpObj(), value.GetImpObj());
      }
    }
    public unsafe Teigha.GraphicsInterface.FaceStyle FaceStyle
    {
      get
      {
        Teigha.GraphicsInterface.FaceStyle rtrRetVal = new Teigha.GraphicsInterface.FaceStyle();
        Module1.nit(rtrRetVal.GetImpObj(), Module1.oyj(GetImpObj()));
        return rtrRetVal;
      }
      set
      {
        Module1.oyi(GetImpObj(), value.GetImpObj());
      }
    }
    public unsafe Teigha.GraphicsInterface.VisualStyleType Type
    {
      get
      {
        return (Teigha.GraphicsInterface.VisualStyleType)Module1.oyh(GetImpObj());
      }
      set
      {
        Module1.oyg(GetImpObj(), (OdGiVisualStyle.Type)value);
      }
    }
  }
}
