/*
 * Event arguments that carry the GsModule an event refers to. The module is fixed when the
 * arguments are constructed.
 */
namespace Teigha.GraphicsSystem
{
  using System;

  public sealed class ModuleEventArgs : EventArgs
  {
    private GsModule m_module;

    internal ModuleEventArgs(GsModule module)
    {
      m_module = module;
    }

    public GsModule Module
    {
      get { return m_module; }
      set
      {
        // Assigning any other instance throws Teigha.Runtime.Exception. Assigning the same
        // reference does nothing.
        if (!ReferenceEquals(value, m_module))
          throw new Teigha.Runtime.Exception();
      }
    }
  }
}
