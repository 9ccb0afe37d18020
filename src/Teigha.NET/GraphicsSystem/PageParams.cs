/*
 * Wraps native page parameters; the two-argument setParams forwards the paper width and height to
 * the six-argument overload with the remaining four values set to 0.
 */
using Teigha.Runtime;

namespace Teigha.GraphicsSystem
{
  [Teigha.Runtime.Wrapper("OdGsPageParams")]
  public sealed partial class PageParams :
    Teigha.Runtime.DisposableWrapper
  {
    internal PageParams(System.IntPtr unmanagedPointer, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    internal unsafe OdGsPageParams* GetImpObj()
    {
      return (OdGsPageParams*)UnmanagedObject.ToPointer();
    }

    public void setParams(double dPaperWidth, double dPaperHeight)
    {
      setParams(dPaperWidth, dPaperHeight, 0d, 0d, 0d, 0d);
    }
  }
}
