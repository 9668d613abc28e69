using System;

namespace DalveRio.DomainObjects.SMU
{
    /// <summary>
    /// This enumeration defines the commands that can be sent to clients by the support server
    /// </summary>
    [Serializable]
    public enum SoftwareManagementCommand : byte
    {
        /// <summary>
        /// Unknown command
        /// </summary>
        Unknown = 0x00,
        /// <summary>
        /// Command for sending credentials to client
        /// </summary>
        SendCredentials = 0x01,
        /// <summary>
        /// Command for version upgrade
        /// </summary>
        VersionUpdate = 0x02,
        /// <summary>
        /// Command for version rollback
        /// </summary>
        VersionRollback = 0x03,
        /// <summary>
        /// Command for download package
        /// </summary>
        Download = 0x05,
        /// <summary>
        /// Command for delete package
        /// </summary>
        Delete = 0x06,
        /// <summary>
        /// Command for upload client diagnostics to support server
        /// </summary>
        UploadDiagnostics = 0x07,
        /// <summary>
        /// Command for start diagnostic logging
        /// </summary>
        DiagnosticLogging = 0x08,
        /// <summary>
        /// Command for start normal logging
        /// </summary>
        NormalLogging = 0x09,
        /// <summary>
        /// Command for upload the IG Client DB backup to support server
        /// </summary>
        UploadIgClientDbBackup = 0x0A
    }
}
