/*
 * Page parameters live in a native block. The public constructor allocates one that the wrapper
 * owns, setParams writes the paper size and the four margins straight into it, and deletion hands
 * it back to the native side.
 */
using System;

namespace Teigha.GraphicsSystem
{
  public sealed partial class PageParams
  {
    public unsafe PageParams()
      : this(new IntPtr(Module1.NewPageParams()), true)
    {
    }

    public unsafe void setParams(double dPaperWidth, double dPaperHeight, double dLeftMargin, double dRightMargin, double dTopMargin, double dBottomMargin)
    {
      OdGsPageParams* pageParams = GetImpObj();
      pageParams->paperWidth = dPaperWidth;
      pageParams->paperHeight = dPaperHeight;
      pageParams->leftMargin = dLeftMargin;
      pageParams->rightMargin = dRightMargin;
      pageParams->topMargin = dTopMargin;
      pageParams->bottomMargin = dBottomMargin;
    }

    protected override unsafe void DeleteUnmanagedObject()
    {
      Module1.GsPageParams_Delete(GetImpObj(), 1u);
    }
  }
}
