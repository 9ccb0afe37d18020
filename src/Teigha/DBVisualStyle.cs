/*
 * Wraps a native visual-style database object and exposes its display, edge and face styles and
 * its type as properties. Each style getter creates a new managed style object and fills it from
 * the native style through the matching Assign call. Each setter passes the given object's native
 * pointer to the matching set function. Type is converted between the managed and native
 * enumerations by a plain cast.
 */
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

    /// <summary>
    /// Factory used by the wrapper layer; it forwards the pointer and ownership flag to the
    /// constructor unchanged.
    /// </summary>
    internal static DBVisualStyle Create(IntPtr unmanagedPointer, bool autoDelete)
    {
      return new DBVisualStyle(unmanagedPointer, autoDelete);
    }

    #endregion

    /// <summary>
    /// Reinterprets the wrapped unmanaged pointer as the native visual style; every property reads
    /// or writes through it.
    /// </summary>
    internal unsafe OdDbVisualStyle* GetImpObj()
    {
      return (OdDbVisualStyle*)UnmanagedObject.ToPointer();
    }

    public unsafe Teigha.GraphicsInterface.DisplayStyle DisplayStyle
    {
      get
      {
        Teigha.GraphicsInterface.DisplayStyle style = new Teigha.GraphicsInterface.DisplayStyle();
        Module1.GiDisplayStyle_Assign(style.GetImpObj(), Module1.DbVisualStyle_GetDisplayStyle(GetImpObj()));
        return style;
      }
      set
      {
        Module1.DbVisualStyle_SetDisplayStyle(GetImpObj(), value.GetImpObj());
      }
    }
    public unsafe Teigha.GraphicsInterface.EdgeStyle EdgeStyle
    {
      get
      {
        Teigha.GraphicsInterface.EdgeStyle style = new Teigha.GraphicsInterface.EdgeStyle();
        Module1.GiEdgeStyle_Assign(style.GetImpObj(), Module1.DbVisualStyle_GetEdgeStyle(GetImpObj()));
        return style;
      }
      set
      {
        Module1.DbVisualStyle_SetEdgeStyle(GetImpObj(), value.GetImpObj());
      }
    }
    public unsafe Teigha.GraphicsInterface.FaceStyle FaceStyle
    {
      get
      {
        Teigha.GraphicsInterface.FaceStyle style = new Teigha.GraphicsInterface.FaceStyle();
        Module1.GiFaceStyle_Assign(style.GetImpObj(), Module1.DbVisualStyle_GetFaceStyle(GetImpObj()));
        return style;
      }
      set
      {
        Module1.DbVisualStyle_SetFaceStyle(GetImpObj(), value.GetImpObj());
      }
    }
    public unsafe Teigha.GraphicsInterface.VisualStyleType Type
    {
      get
      {
        // The cast keeps the numeric value, so each managed member corresponds to the native
        // member with the same number.
        return (Teigha.GraphicsInterface.VisualStyleType)Module1.DbVisualStyle_GetType(GetImpObj());
      }
      set
      {
        Module1.DbVisualStyle_SetType(GetImpObj(), (OdGiVisualStyle.Type)value);
      }
    }
  }
}
