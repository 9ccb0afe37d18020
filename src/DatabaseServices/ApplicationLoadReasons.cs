using System;

namespace Teigha.DatabaseServices {
  /// <summary>
  /// 
  /// </summary>
  [Flags]
  public enum ApplicationLoadReasons : int {
    /// <summary>
    /// Loaded on proxy detection
    /// </summary>
    OnProxyDetection = 1 << 0,
    
    /// <summary>
    /// Loaded on AutoCAD startup
    /// </summary>
    OnAutoCADStartup = 1 << 1,
    
    /// <summary>
    /// Invoke of this application's defined command loads it
    /// </summary>
    OnCommandInvocation = 1 << 2,

    /// <summary>
    /// This application calls rxLoadApp during initialization
    /// </summary>
    OnLoadRequest = 1 << 3,

    /// <summary>
    /// This application won't be loaded if this bit is set
    /// </summary>
    LoadDisabled = 1 << 4,

    /// <summary>
    /// This application must be loaded transparently
    /// </summary>
    TransparentlyLoadable = 1 << 5,
  }
}
