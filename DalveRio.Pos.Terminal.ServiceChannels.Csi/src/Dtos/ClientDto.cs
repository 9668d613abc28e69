using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos
{
    /// <summary>
    /// Representation of a a client device.
    /// </summary>
    public class ClientDto
    {
        /// <summary>
        /// Commands starts empty rather than null.
        /// </summary>
        public ClientDto()
        {
            Commands = new List<ClientCommandDto>();
        }

        /// <summary>
        /// A unique key.
        /// </summary>
        public Guid DeviceId { get; set; }

        /// <summary>
        /// Enterprise id
        /// </summary>
        public int EnterpriseId { get; set; }

        /// <summary>
        /// Store id
        /// </summary>
        public int StoreId { get; set; }

        /// <summary>
        /// CDN Url
        /// </summary>
        public string CdnUrl { get; set; }

        /// <summary>
        /// Build version
        /// </summary>
        [Required]
        public string CurrentVersion { get; set; }

        /// <summary>
        /// Previous build version
        /// </summary>
        public string PreviousVersion { get; set; }

        /// <summary>
        /// Current IPv4 address of the client.
        /// </summary>
        [Required]
        public string IpAddress { get; set; }

        /// <summary>
        /// Operating System version.
        /// </summary>
        public string OsVersion { get; set; }

        /// <summary>
        /// Profile Id
        /// </summary>
        public int ProfileId { get; set; }

        /// <summary>
        /// Operating System name. i.e Windows, Android ect.
        /// </summary>
        public string OsName { get; set; }

        /// <summary>
        /// Operating System Service Pack version.
        /// </summary>
        public string OsServicePackVersion { get; set; }

        /// <summary>
        /// The last time this device was updated.
        /// </summary>
        public DateTime? LastSoftwareUpdatedUtcDateTime { get; set; }

        /// <summary>
        /// Client device type.
        /// </summary>
        public SoftwareManagementInterfacesDto DeviceType { get; set; }

        /// <summary>
        /// Client device processor chip name.
        /// </summary>
        public string ProcessorChipName { get; set; }

        /// <summary>
        /// Client device motherboard serial number.
        /// </summary>
        public string MotherboardSerialNumber { get; set; }

        /// <summary>
        /// Client device network mac address.
        /// </summary>
        public string MacAddress { get; set; }

        /// <summary>
        /// Client device related commands.
        /// </summary>
        public List<ClientCommandDto> Commands { get; set; }
        /// <summary>
        /// Install error details, with the number unset when no error was reported.
        /// </summary>
        public string InstallErrorMessage { get; set; }
        public int? InstallErrorNumber { get; set; }

        /// <summary>
        /// Memory and disk figures are sent as text, not numbers.
        /// </summary>
        public string TotalPhysicalMemory { get; set; }

        public string TotalDiskSpace { get; set; }

        public string AvailableDiskSpace { get; set; }
    }
}
