using System;

using Teigha.Runtime;
using Teigha.Geometry;
using Teigha.Core;

namespace Teigha.DatabaseServices
{
  /// <summary>
  /// Represents an entry in an TextStyleTable in a Teigha for .NET database
  /// Unmanaged type - OdDbTextStyleTableRecord
  /// </summary>

  [Wrapper("AcDbTextStyleTableRecord")]
  public class TextStyleTableRecord
    : SymbolTableRecord
  {
    #region Constructor
    internal unsafe OdDbTextStyleTableRecord *GetImpObj()
    {
      return (OdDbTextStyleTableRecord *)UnmanagedObject.ToPointer();
    }

    /// <summary>
    /// Constructs a new instance of this class given a pointer to an unmanaged ObjectDb object
    /// </summary>
    /// <param name="unmanagedPointer">
    /// The unmanaged ObjectDb object pointer</param>
    /// <param name="autoDelete">
    /// Flag that, if true, causes the managed object
    /// to be deleted when the managed object is Disposed</param>
    protected internal TextStyleTableRecord(IntPtr obj, bool autoDelete) : base(obj, autoDelete)
    {
    }
    #endregion

    #region Other
    /// <summary>
    /// Get/set special bits associated with this font - three types possible
    /// 0100 bit meaning shapefile, 0010 bit meaning ttf, 0000 bits meaning not enough information - default
    /// </summary>
    /// <value>Gets and sets special bits associated with this font</value>
    public unsafe byte FlagBits
    {
      get
      {
        byte bits = 0;
        if (m_DbTextStyleTableRecord.m_DbTextStyleTableRecord_isTtfFont(GetImpObj()))
          bits |= 0x2;
        if (m_DbTextStyleTableRecord.m_DbTextStyleTableRecord_isShxFile(GetImpObj()))
          bits |= 0x4;
        return bits;        
      }
      set
      {
        byte ttfFlag = (byte)((value & 0x2) >> 0x1);
        m_DbTextStyleTableRecord.m_DbTextStyleTableRecord_setIsTtfFont(GetImpObj(), (ttfFlag != 0));
        byte shxFlag = (byte)((value & 0x4) >> 0x2);
        m_DbTextStyleTableRecord.m_DbTextStyleTableRecord_setIsShxFile(GetImpObj(), (shxFlag != 0));
      }
    }
    #endregion
  }
}
