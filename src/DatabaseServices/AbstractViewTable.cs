/*
 * Declares the abstract managed wrappers for view tables and their records. Both constructors pass
 * the native pointer and the autoDelete ownership flag unchanged to the symbol table bases, which
 * hold them.
 */
using System;
using System.Runtime;
using System.Runtime.Versioning;

using Teigha.Runtime;
using Teigha.Collections;
using Teigha.Geometry;
using Teigha.Colors;


namespace Teigha.DatabaseServices
{
#pragma warning disable 1591

  
  #region AbstractViewTable
  [Teigha.Runtime.Wrapper("AcDbAbstractViewTable")]
  public abstract class AbstractViewTable : SymbolTable
  {
    #region Constructors

    protected internal AbstractViewTable(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
    }

    #endregion
  }
  #endregion

  #region AbstractViewTableRecord
  [Teigha.Runtime.Wrapper("AcDbAbstractViewTableRecord")]
  public abstract class AbstractViewTableRecord : SymbolTableRecord
  {

    #region Unmanaged code members
    
    /// <summary>
    /// Reinterprets the base's native pointer as a view table record pointer without any type
    /// check, so the result is only meaningful when the wrapped native object really is one.
    /// </summary>
    internal unsafe OdDbAbstractViewTableRecord* GetImpObj()
    {
      return (OdDbAbstractViewTableRecord*)UnmanagedObject.ToPointer();
    }

    #endregion
    #region Constructors

    protected internal AbstractViewTableRecord(IntPtr obj, bool autoDelete)
      : base(obj, autoDelete)
    {
    }

    #endregion


    #region Misc.
    public OrthographicView ViewOrthographic
    {
      get { throw new Teigha.Runtime.Exception(); }
    }
    #endregion
  }
  #endregion
#pragma warning restore 1591
}
