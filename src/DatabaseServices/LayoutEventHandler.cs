/*
 * Declares the handler signature for layout events with LayoutEventArgs.
 */
namespace Teigha.DatabaseServices
{
  public delegate void LayoutEventHandler(object sender, LayoutEventArgs e);
}
