/*
 * Adds a private field holding a dynamic block reference property collection.
 */
namespace Teigha.DatabaseServices
{
  public sealed partial class DynamicBlockReferenceProperty
  {
    private DynamicBlockReferencePropertyCollection mpArray;
  }
}
