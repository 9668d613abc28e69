/*
 * Gathers the hardware, operating system and network details a device sends when it registers. The
 * DataAnnotations attributes mark the fields that validation requires. The constructor stamps the
 * clock time, and every other field is left for the caller to fill in.
 */
using System;
using System.ComponentModel.DataAnnotations;
using DalveRio.Pos.Utilities;

namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos
{
    public class RegisterDeviceRequestDto
    {
        public RegisterDeviceRequestDto()
        {
            // Uses local time through DateTime.Now. UpdateDeviceSoftwareStatusRequest stamps its
            // clock with DateTime.UtcNow, so the two clock fields are not in the same time basis.
            CurrentClockTime = DateTime.Now;
        }

        /// <summary>
        /// Nullable, so a request can be sent without an existing device id.
        /// </summary>
        public Guid? Uuid { get; set; }

        [Required]
        public string IpAddress { get; set; }

        /// <summary>
        /// An enum value is never null, so [Required] is met here even when DeviceType holds its
        /// default value.
        /// </summary>
        [Required]
        public SoftwareManagementInterfacesDto DeviceType { get; set; }

        [Required]
        public string OperatingSystemVersion { get; set; }

        [Required]
        public string OperatingSystemProductName { get; set; }

        public string OperatingSystemServicePack { get; set; }

        [Required]
        public string ProcessorChipName { get; set; }

        [Required]
        public string MotherboardSerialNumber { get; set; }

        [Required]
        public string MacAddress { get; set; }

        [Required]
        public string DeviceHardware { get; set; }

        public string Version { get; set; }

        public int ProfileId { get; set; }

        public string TwsUsername { get; set; }

        public DateTime CurrentClockTime { get; set; }

        public string TotalPhysicalMemory { get; set; }

        public string TotalDiskSpace { get; set; }

        public string AvailableDiskSpace { get; set; }
    }
}
