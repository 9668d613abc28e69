using System;

namespace DalveRio.DomainObjects.SMU
{
  /// <summary>
  /// The different types of interfaces supported by SMU
  /// </summary>
  [Serializable]
  public enum SMUInterfaces
  {
    /// <summary>
    /// MVP terminals
    /// </summary>
    MVP_TERMINAL = 2,
    /// <summary>
    /// WIN32 Terminals
    /// </summary>
    WIN32_TERMINAL = 0,
    /// <summary>
    /// DOS Terminals
    /// </summary>
    DOS_TERMINAL = 1,
    /// <summary>
    /// Dispatcher Interfaces
    /// </summary>
    DISPATCHER = 2001,
    /// <summary>
    /// Kitchen printer
    /// </summary>
    KITCHEN_PRINTER = 2006,
    /// <summary>
    /// PMS
    /// </summary>
    PMS = 2007,
    /// <summary>
    /// LSS (online archiving)
    /// </summary>
    LSS = 2050,
    /// <summary>
    /// Manager Work Station
    /// </summary>
    MANAGER_WRK_STN = 3004,
    /// <summary>
    /// Support Server
    /// </summary>
    SUPPORT_SVR = 3005,
    /// <summary>
    /// Galley Display
    /// </summary>
    GALLEY_DISPLAY = 3006
  }
}
