namespace Teigha.Runtime
{
  // Shell (graphics): the member the stream buffer callback calls; its own area writes it.
  public partial class StreamBuf
  {
    public virtual uint ShareMode
    {
      get { throw new Exception(ErrorStatus.NotImplementedYet, "Shell: its own area writes it."); }
    }
  }
}
