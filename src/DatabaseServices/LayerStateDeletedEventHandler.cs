/*
 * Declares the handler signature for layer state deletion events.
 */
namespace Teigha.DatabaseServices
{
  public delegate void LayerStateDeletedEventHandler(object sender, LayerStateDeletedEventArgs e);
}
