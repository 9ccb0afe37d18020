/*
 * Declares the handler signature for layer state rename events.
 */
namespace Teigha.DatabaseServices
{
  public delegate void LayerStateRenameEventHandler(object sender, LayerStateRenameEventArgs e);
}
