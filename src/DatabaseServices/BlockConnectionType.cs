using Teigha.Runtime;

namespace Teigha.DatabaseServices {
  [Wrapper("OdDbMLeaderStyle::BlockConnectionType")]
  public enum BlockConnectionType {
    /// <summary>
    /// ConnectExtents is zero, so the default value of this enum equals ConnectExtents.
    /// </summary>
    ConnectBase = 1,
    
    ConnectExtents = 0,

  } // End enum BlockConnectionType
} // End namespace Teigha.DatabaseServices
