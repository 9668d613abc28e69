using System;

namespace DalveRio.DomainObjects.SMU
{
  /// <summary>
  /// This enumeration defines different interfaces that support SMU
  /// </summary>
  [Serializable]
  public enum SoftwareManagementInterfaces : byte
  {
    /// <summary>
    /// Unknown interface
    /// </summary>
    Unknown = 0x00,
    /// <summary>
    /// Represents all the POS terminal(P and S)
    /// </summary>
    PosTerminal = 0x01,
    /// <summary>
    /// IG interface server
    /// </summary>
    InterfaceServer = 0x02,
    /// <summary>
    /// Galley Display
    /// </summary>
    GalleyDisplay = 70
  }  
}
