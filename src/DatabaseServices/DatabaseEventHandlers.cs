/*
 * Declares handler signatures for object, erase, database I/O and id mapping events, plus a block
 * insertion points argument type that only this assembly can construct.
 */
using System;

namespace Teigha.DatabaseServices
{
  public delegate void ObjectEventHandler(object sender, ObjectEventArgs e);

  public delegate void ObjectErasedEventHandler(object sender, ObjectErasedEventArgs e);

  public delegate void DatabaseIOEventHandler(object sender, DatabaseIOEventArgs e);

  public delegate void IdMappingEventHandler(object sender, IdMappingEventArgs e);

  public sealed class BlockInsertionPointsEventArgs : EventArgs
  {
    internal BlockInsertionPointsEventArgs()
    {
    }
  }
}
