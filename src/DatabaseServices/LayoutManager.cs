/*
 * Holds the layout creation handler delegate in an assembly-internal field.
 */
namespace Teigha.DatabaseServices
{
  public sealed partial class LayoutManager
  {
    internal LayoutEventHandler m_pLayoutCreated;
  }
}
