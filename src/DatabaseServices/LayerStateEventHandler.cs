/*
 * Declares the handler signature for general layer state events.
 */
namespace Teigha.DatabaseServices
{
  public delegate void LayerStateEventHandler(object sender, LayerStateEventArgs e);
}
