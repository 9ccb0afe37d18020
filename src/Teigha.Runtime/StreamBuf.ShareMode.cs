using System.IO;

namespace Teigha.Runtime
{
  public partial class StreamBuf
  {
    /// <summary>The native share mode of the stream: the sharing its reading and writing admit.</summary>
    public virtual uint ShareMode
    {
      get
      {
        // Read and write gives ReadWrite, read only gives Read, write only gives Write, neither
        // gives None.
        FileShare share = m_stream.CanRead ? (m_stream.CanWrite ? FileShare.ReadWrite : FileShare.Read) : (m_stream.CanWrite ? FileShare.Write : FileShare.None);
        return (uint)Module1.ConvertToFileShareMode(share);
      }
    }
  }
}
