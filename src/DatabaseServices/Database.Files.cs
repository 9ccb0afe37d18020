/*
 * Reads a DWG file into a database and saves a database to a file or a stream buffer. Every native
 * call goes through Check, which turns any non-OK result into an exception. The FileOpenMode
 * overload maps its mode to a FileShare value and calls the FileShare overload.
 */
using System;
using System.IO;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
  public sealed partial class Database : Teigha.Runtime.RXObject
  {
    public unsafe void ReadDwgFile(string fileName, FileShare fileSharing, bool allowCPConversion, string password, bool partialLoad)
    {
      Check(Module1.DatabaseReadFile(GetImpObj(), fileName, fileSharing, password));
    }

    public void ReadDwgFile(string fileName, FileOpenMode mode, bool allowCPConversion, string password, bool partialLoad)
    {
      // OpenForReadAndWriteNoShare maps to FileShare.None, and every other mode maps to
      // FileShare.Read.
      ReadDwgFile(fileName, mode == FileOpenMode.OpenForReadAndWriteNoShare ? FileShare.None : FileShare.Read, allowCPConversion, password, partialLoad);
    }

    public unsafe void SaveAs(string fileName, SaveType type, DwgVersion version, bool saveThumbnailImage, int dxfPrecision)
    {
      // The save type is passed as an int, and the version is cast to the native version type.
      Check(Module1.DatabaseWriteFile(GetImpObj(), fileName, (int)type, (OdDb.DwgVersion)version, saveThumbnailImage, dxfPrecision));
    }

    public unsafe void SaveAs(StreamBuf fileBuf, SaveType type, DwgVersion version, bool saveThumbnailImage, int dxfPrecision)
    {
      Check(Module1.DatabaseWrite(GetImpObj(), fileBuf.m_stream, (int)type, (OdDb.DwgVersion)version, saveThumbnailImage, dxfPrecision));
    }

    private static void Check(OdResult result)
    {
      // Any result other than eOk throws an exception whose ErrorStatus has the same numeric value
      // as the native result.
      if (result != OdResult.eOk)
        throw new Teigha.Runtime.Exception((ErrorStatus)result);
    }
  }
}
