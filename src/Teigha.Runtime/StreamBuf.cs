using System.IO;

namespace Teigha.Runtime
{
  /// <summary>
  /// A stream the native side reads a drawing from or writes it to.
  /// </summary>
  public partial class StreamBuf
  {
    internal Stream m_stream;

    public StreamBuf(Stream stream)
    {
      m_stream = stream;
    }
  }
}
