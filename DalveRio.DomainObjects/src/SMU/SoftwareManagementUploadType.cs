using System;

namespace DalveRio.DomainObjects.SMU
{
  /// <summary>
  /// This enumeration defines type of uploads
  /// </summary>
  [Serializable]
  public enum SoftwareManagementUploadType : byte
  {
    /// <summary>
    /// To upload IG Client Diagnostics 
    /// </summary>
    ClientDiagnostics = 0x00,
    /// <summary>
    ///  To upload IG Client DB backups
    /// </summary>
    IgClientDbBackup = 0x01,
    /// <summary>
    /// Upload started by hand on the device
    /// </summary>
    Manual = 0x02
  }
}
