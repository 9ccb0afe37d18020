using System;

namespace Teigha.DatabaseServices
{
  public sealed partial class LayerStateManager
  {
    /// <summary>Wraps a native layer state manager and gives it the reactor that keeps the handlers of its events.</summary>
    internal unsafe LayerStateManager(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
      // Needs the native pointer, so it runs after base() has stored it.
      m_pReactor = Module1.NewLayerStateManagerReactor(GetImpObj());
    }
  }
}
