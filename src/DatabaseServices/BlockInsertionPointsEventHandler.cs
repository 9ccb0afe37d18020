/*
 * Handler signature for events that pass BlockInsertionPointsEventArgs, with the raising object as
 * sender.
 */
namespace Teigha.DatabaseServices
{
  public delegate void BlockInsertionPointsEventHandler(object sender, BlockInsertionPointsEventArgs e);
}
