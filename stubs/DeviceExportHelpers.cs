// Stand-in for the native CAD SDK: what the device callbacks' Module1 part (src/Visual_C/Module1.GraphicsSystem.cs)
// calls besides the device and what the other parts hold: a reference count by address, the undo
// controller, the Win32 file calls of the file buffers (here on FileStream, by handle), the crypt
// object and colour indexes.
// Nothing in the stand-in starts them: they keep that file compiling and do plainly what their names say.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

internal struct OdRxClass { internal IntPtr m_state; }
internal struct OdError { internal IntPtr m_data; }
internal struct OdError_FileException { internal IntPtr m_data; }
internal struct OdStreamBuf { internal IntPtr m_state; }
internal struct OdBaseFileBuf { internal IntPtr m_state; }
internal struct OdRdFileBuf { internal IntPtr m_state; }
internal struct OdWrFileBuf { internal IntPtr m_state; }
internal struct OdCrypt { internal IntPtr m_state; }
internal struct OdWinNTCrypt { internal IntPtr m_state; }
internal struct ExUndoController { internal IntPtr m_state; }
internal struct ExUndoControllerRecord { internal IntPtr m_state; }
internal struct ExUndoControllerIterator { internal IntPtr m_state; }
internal struct OdDbUndoControllerRecord { internal IntPtr m_state; }
// OdRxObjectImpl<> instances of the undo controller's record and iterator, the file buffers' stream and
// the crypt object.
internal struct ExUndoControllerRecordImpl { internal IntPtr m_state; }
internal struct ExUndoControllerIteratorImpl { internal IntPtr m_state; }
internal struct OdStreamBufImpl { internal IntPtr m_state; }
internal struct OdWinNTCryptImpl { internal IntPtr m_state; }
// An array of bytes.
internal struct OdUInt8Array { internal IntPtr m_data; }

namespace std
{
  // The undo controller's record list.
  internal unsafe struct UndoRecordList { internal void* first; internal void* last; internal void* end; }
  // Its allocator.
  internal struct OdUInt8ArrayAllocator { internal IntPtr m_unused; }
}

internal static unsafe partial class Module1
{
  internal static OdRxClass* WinNTCryptClass;

  private static readonly Dictionary<uint, FileStream> s_files = new Dictionary<uint, FileStream>();

  private static FileStream OpenFile(long handle)
  {
    FileStream file;
    return s_files.TryGetValue((uint)handle, out file) ? file : null;
  }

  // OdRefCounter ++ on a 32-bit address.
  internal static void RefCounterIncrement(int counter) { RefCounterIncrement((OdRefCounter*)counter); }

  // ~OdError
  internal static void Error_Destroy(OdError* error) { error->m_data = IntPtr.Zero; }

  // The record list's clear.
  internal static void UndoControllerRecords_Clear(std.UndoRecordList* list)
  {
    NativeMemory.Free(list->first);
    list->first = list->last = list->end = null;
  }

  internal static bool FlushFileBuffers(uint handle)
  {
    FileStream file = OpenFile(handle);
    file?.Flush();
    return file != null;
  }

  internal static bool CloseHandle(uint handle)
  {
    FileStream file = OpenFile(handle);
    file?.Dispose();
    return s_files.Remove(handle);
  }

  internal static bool CloseHandle(int handle) { return CloseHandle((uint)handle); }

  /// <summary>
  /// This stub ignores fileSizeHigh and gives only the low 32 bits of the length; Win32 GetFileSize
  /// stores the high part through that argument.
  /// </summary>
  internal static uint GetFileSize(int handle, int fileSizeHigh)
  {
    FileStream file = OpenFile(handle);
    return file == null ? uint.MaxValue : (uint)file.Length;
  }

  /// <summary>
  /// distanceHigh is ignored here, unlike Win32 SetFilePointer, which takes it as the high 32 bits
  /// of the move.
  /// </summary>
  internal static uint SetFilePointer(int handle, int distance, int distanceHigh, uint moveMethod)
  {
    FileStream file = OpenFile(handle);
    return file == null ? uint.MaxValue : (uint)file.Seek(distance, (SeekOrigin)moveMethod);
  }

  /// <summary>
  /// Nothing is unmapped in this stub; any nonzero view gives true.
  /// </summary>
  internal static bool UnmapViewOfFile(uint view) { return view != 0u; }

  private static FileStream FileOf(OdBaseFileBuf* fileBuf)
  {
    FileStream file = OpenFile(*((int*)((byte*)fileBuf + 12)));
    if (file == null)
      throw new IOException("The file is not open.");
    return file;
  }

  // OdBaseFileBuf: putBytes, seek, getByte, getBytes, copyDataTo.
  internal static void BaseFileBuf_PutBytes(OdBaseFileBuf* fileBuf, void* buffer, uint numBytes)
  {
    FileOf(fileBuf).Write(new ReadOnlySpan<byte>(buffer, (int)numBytes));
  }

  internal static ulong BaseFileBuf_Seek(OdBaseFileBuf* fileBuf, long offset, OdDb.FilerSeekType seekType)
  {
    return (ulong)FileOf(fileBuf).Seek(offset, (SeekOrigin)seekType);
  }

  internal static byte BaseFileBuf_GetByte(OdBaseFileBuf* fileBuf)
  {
    int value = FileOf(fileBuf).ReadByte();
    if (value < 0)
      throw new EndOfStreamException();
    return (byte)value;
  }

  internal static void BaseFileBuf_GetBytes(OdBaseFileBuf* fileBuf, void* buffer, uint numBytes)
  {
    FileOf(fileBuf).ReadExactly(new Span<byte>(buffer, (int)numBytes));
  }

  internal static void BaseFileBuf_CopyDataTo(OdBaseFileBuf* fileBuf, OdStreamBuf* pDestination, ulong sourceStart, ulong sourceEnd)
  {
    FileStream source = FileOf(fileBuf);
    FileStream destination = OpenFile(*((int*)((byte*)pDestination + 12)));
    byte[] bytes = new byte[sourceEnd - sourceStart];
    source.Seek((long)sourceStart, SeekOrigin.Begin);
    source.ReadExactly(bytes);
    destination.Write(bytes);
  }

  // OdWinNTCrypt::queryX and its destructor (it holds nothing).
  internal static OdRxObject* WinNTCrypt_BaseQueryX(OdWinNTCrypt* crypt, OdRxClass* protocolClass)
  {
    return protocolClass == WinNTCryptClass ? (OdRxObject*)crypt : null;
  }

  internal static void WinNTCrypt_Destroy(OdWinNTCrypt* crypt) { }

  // OdCmEntityColor::colorIndex
  internal static short CmEntityColor_ColorIndex(uint* color)
  {
    switch ((byte)(*color >> 24))
    {
      case 192: return 256;
      case 193: return 0;
      case 195: return (short)*color;
      case 197: return 7;
      case 200: return 257;
      default: return 0;
    }
  }
}
