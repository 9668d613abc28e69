/*
 * Describes one managed device's software, operating system, hardware and location details, plus
 * the last command sent and its status. Its timestamps are non-nullable DateTime values, so an
 * unset time reads as DateTime.MinValue, while TerminalId is nullable. The helper getters build
 * display strings from the stored names and ids each time they are read.
 */
using System;

namespace DalveRio.DomainObjects.SMU
{
    public class SoftwareStatusDto
    {
        public Guid DeviceId { get; set; }
        public String DeviceHardware { get; set; }
        public String DeviceIpAddress { get; set; }
        public String VersionNumber { get; set; }
        public String PreviousVersionNumber { get; set; }

        public DateTime LastPingUtcDateTime { get; set; }
        public DateTime LastSoftwareUpdateUtcDateTime { get; set; }
        public String OSProductName { get; set; }
        public String OSCurrentVersion { get; set; }
        public String OSCSDVersion { get; set; }
        public DateTime CurrentClockDateTime { get; set; }
        
        public String DeviceTimeZone { get; set; }
        
        public int ProfileId { get; set; }
        /// <summary>
        /// Nullable, so it can be left unset, whereas the other ids default to 0.
        /// </summary>
        public Nullable<int> TerminalId { get; set; }
        public SoftwareManagementInterfaces DeviceType { get; set; }

        public int EnterpriseId { get; set; }
        public string EnterpriseName { get; set; }
        public int DivisionId { get; set; }
        public string DivisionName { get; set; }
        public int StoreId { get; set; }
        public string StoreName { get; set; }

        public string ProcessorChipName { get; set; }
        public string MotherboardSerialNumber { get; set; }
        public string MacAddress { get; set; }
        public string TwsUsername { get; set; }
        public string TotalPhysicalMemory { get; set; }
        public string TotalDiskSpace { get; set; }
        public string AvailableDiskSpace { get; set; }

        public SoftwareManagementCommand LastCommand { get; set; }
        public String LastCommandStatus { get; set; }
        public String LastCommandErrorMsg { get; set; }
        public bool DoNotUpgrade { get; set; }

        #region Helper properties

        /// <summary>
        /// Formats the name followed by the id in parentheses. For example, EnterpriseName North
        /// and EnterpriseId 12 give North (12); a null name gives only a space and (12).
        /// </summary>
        public string EnterpriseDisplayText
        {
            get { return string.Format("{0} ({1})", this.EnterpriseName, this.EnterpriseId); }
        }

        public string DivisionDisplayText
        {
            get { return string.Format("{0} ({1})", this.DivisionName, this.DivisionId); }
        }

        public string StoreDisplayText
        {
            get { return string.Format("{0} ({1})", this.StoreName, this.StoreId); }
        } 
        #endregion
    }
}
