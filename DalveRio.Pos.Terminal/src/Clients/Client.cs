/*
 * Holds one client device's record: owning enterprise and store, current and previous software
 * versions, operating system, network and hardware details, and a list of ClientCommand entries.
 * All members are plain settable properties with no validation, so any value, including null
 * strings, is accepted. Memory and disk sizes are strings, so no numeric format is enforced.
 */
using System;
using System.Collections.Generic;
using DalveRio.DomainObjects.SMU;

namespace DalveRio.Pos.Terminal.Clients
{
    public class Client
    {
        /// <summary>
        /// Commands starts as an empty list, so a new Client can take commands with Add right away;
        /// the public setter can still replace it, even with null.
        /// </summary>
        public Client()
        {
            Commands = new List<ClientCommand>();
        }

        public Guid DeviceId { get; set; }
        public int EnterpriseId { get; set; }
        public int StoreId { get; set; }
        public string CurrentVersion { get; set; }
        public string PreviousVersion { get; set; }        
        public string IpAddress { get; set; }
        public string OsVersion { get; set; }        
        public int ProfileId { get; set; }
        public string OsName { get; set; }
        public string OsServicePackVersion { get; set; }
        /// <summary>
        /// Nullable, so an unknown update time or clock reading stays null instead of
        /// DateTime.MinValue.
        /// </summary>
        public DateTime? LastSoftwareUpdatedUtcDateTime { get; set; }
        public DateTime? CurrentClockDateTime { get; set; }
        public SoftwareManagementInterfaces DeviceType { get; set; }       
        public string ProcessorChipName { get; set; }        
        public string MotherboardSerialNumber { get; set; }        
        public string MacAddress { get; set; }        
        public string DeviceHardware { get; set; }
        public string CdnUrl { get; set; }        
        public List<ClientCommand> Commands { get; set; }
        public string TwsUsername { get; set; }
        /// <summary>
        /// Kept as text, so callers must parse these sizes before doing arithmetic on them.
        /// </summary>
        public string TotalPhysicalMemory { get; set; }
        public string TotalDiskSpace { get; set; }
        public string AvailableDiskSpace { get; set; }
        /// <summary>
        /// Nullable unlike the other ids, which default to 0 when unset.
        /// </summary>
        public int? TerminalId { get; set; }
    }
}
