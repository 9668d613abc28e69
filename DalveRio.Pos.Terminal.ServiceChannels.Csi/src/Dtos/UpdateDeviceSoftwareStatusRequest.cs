/*
 * Builds the status report a device sends about its installed software. The caller supplies the
 * identity and version values, and the constructor itself reads the host machine for its address,
 * operating system, MAC address and clock.
 */
using System;
using System.ComponentModel.DataAnnotations;
using DalveRio.Pos.Utilities;

namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos
{
    public class UpdateDeviceSoftwareStatusRequest
    {
        /// <summary>
        /// Instantiates a new instance of "UpdateDeviceSoftwareStatusRequest"
        /// </summary>
        public UpdateDeviceSoftwareStatusRequest(Guid deviceId, int profileId,
            string currentVersion, string previousVersion, string twsUsername,
            int? terminalId = null)
        {
            // Copies the caller's values as given. Only TerminalId may be left out, and it
            // defaults to null.
            DeviceId        = deviceId;
            ProfileId       = profileId;
            CurrentVersion  = currentVersion;
            PreviousVersion = previousVersion;
            TwsUsername     = twsUsername;
            TerminalId      = terminalId;

            // These five lines query the running machine each time an instance is built, so
            // construction has side effects. OsVersion, LastSoftwareUpdatedUtcDateTime and the
            // memory and disk fields are not filled in here and stay null unless set afterwards.
            IpAddress              = OperatingSystemUtility.Instance.GetDeviceIPv4Address();
            OsName                 = OperatingSystemUtility.Instance.OperatingSystemProductName;
            OsServicePackVersion   = Environment.OSVersion.ServicePack;
            MacAddress             = WindowsEnvironmentTool.GetMacAddressWithMostUsage();
            // UTC time, unlike the local DateTime.Now that RegisterDeviceRequestDto uses.
            CurrentClockDateTime   = DateTime.UtcNow;
        }

        public Guid DeviceId { get; set; }

        [Required]
        public string CurrentVersion { get; set; }

        public string PreviousVersion { get; set; }

        /// <summary>
        /// The property is nullable, but the constructor always assigns it a value, so an instance
        /// built through the constructor starts with a ProfileId.
        /// </summary>
        public int? ProfileId { get; set; }

        [Required]
        public string IpAddress { get; set; }

        public string OsName { get; set; }

        public string OsVersion { get; set; }

        public string OsServicePackVersion { get; set; }

        public DateTime? LastSoftwareUpdatedUtcDateTime { get; set; }

        public DateTime? CurrentClockDateTime { get; set; }

        public string MacAddress { get; set; }

        public string TwsUsername { get; set; }

        /// <summary>
        /// Null unless the caller passes a terminal id to the constructor.
        /// </summary>
        public int? TerminalId { get; set; }

        public string TotalPhysicalMemory { get; set; }

        public string TotalDiskSpace { get; set; }

        public string AvailableDiskSpace { get; set; }
    }
}
