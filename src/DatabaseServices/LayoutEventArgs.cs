using System;

namespace Teigha.DatabaseServices
{
  public sealed partial class LayoutEventArgs : EventArgs
  {
  }
}
