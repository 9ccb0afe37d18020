/*
 * Declares the handler signature for object closed events.
 */
namespace Teigha.DatabaseServices
{
  public delegate void ObjectClosedEventHandler(object sender, ObjectClosedEventArgs e);
}
