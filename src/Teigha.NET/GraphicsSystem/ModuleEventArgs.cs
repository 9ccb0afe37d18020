namespace Teigha.GraphicsSystem
{
  using System;

  public sealed class ModuleEventArgs : EventArgs
  {
    private GsModule m_module;

    internal ModuleEventArgs(GsModule m)
    {
      m_module = m;
    }

    public GsModule Module
    {
      get { return m_module; }
      set
      {
        if (!ReferenceEquals(value, m_module))
          throw new Teigha.Runtime.Exception();
      }
    }
  }
}
