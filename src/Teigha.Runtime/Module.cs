using System;

namespace Teigha.Runtime
{
  /// <summary>A managed module of the native runtime: the runtime initializes and uninitializes it and asks for its handle.</summary>
  public abstract partial class Module
  {
    public abstract IntPtr Handle { get; }

    public abstract void Initialize();

    public abstract void Uninitialize();

    public abstract void Unload();
  }
}
