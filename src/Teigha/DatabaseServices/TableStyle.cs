using System;
using System.Runtime.InteropServices;

using Teigha.Runtime;
using Teigha.Geometry;
using Teigha.GraphicsInterface;
using Teigha.Colors;

namespace Teigha.DatabaseServices
{
  [Wrapper("AcDbTableStyle")]
  public class TableStyle : DBObject
  {
    /// <summary>
    /// Casts the handle held by the base wrapper to the native table style type. It returns the
    /// same address, not a copy, so it is only usable while that object lives.
    /// </summary>
    internal unsafe OdDbTableStyle* GetImpObj()
    {
      return ((OdDbTableStyle*)UnmanagedObject.ToPointer());
    }
    /// <summary>
    /// This constructor creates a managed wrapper around a corresponding unmanaged OdDbTableStyle object
    /// </summary>
    /// <param name="unmanagedPointer">A pointer to the unmanaged OdDbTableStyle instance</param>
    /// <param name="autoDelete">Controls whether the unmanaged OdDbTableStyle instance will be deleted when this wrapper is garbage collected</param>
    protected internal TableStyle(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
  }
}
