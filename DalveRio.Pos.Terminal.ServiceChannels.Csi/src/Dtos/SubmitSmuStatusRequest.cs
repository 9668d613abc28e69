using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos
{
    /// <summary>
    /// This object is submitted every time a SMU rebooted.
    /// The POS can check the submitted state and apply something (cleanup or logic) when SMU rebooted. 
    /// </summary>
    public class SubmitSmuStatusRequest
    {
        /// <summary>
        /// True - Device list will contains nothing and will be not modified on server. 
        /// </summary>
        public bool SkipDeviceList { get; set; }
        /// <summary>
        /// True - Not changed items will not be provided to client.
        /// </summary>
        public bool Skip86List { get; set; }
        /// <summary>
        /// True - online closed order will retrived.
        /// </summary>
        public bool IncludeOnlineOrders { get; set; }
        /// <summary>
        /// Profit centers whose data the device is asking for.
        /// </summary>
        public List<int> ProfitCenters { get; set; }

        /// <summary>
        /// Null means no ICD group was given.
        /// </summary>
        public Int32? IcdGroupId { get; set; }

        /// <summary>
        /// Device created registration GUID to identify. This GUID can be generated only once on first registration and must be stored in device memory. 
        /// </summary>
        [Required]
        public Guid RegisteredDeviceId{ get; set; }
        /// <summary>
        /// Number of SMU process program id. Can changed each time SMU restarted.
        /// </summary>
        [Required]
        public int SmuProcessId { get; set; }
        /// <summary>
        /// Device type.
        /// </summary>
        public SmuInterfaces SmuInterfaceType { get; set; }
        /// <summary>
        /// SMU server IP
        /// </summary>
        [Required]
        public string IpAddress { get; set; }

        /// <summary>
        /// Sent as given; this class puts no range on it.
        /// </summary>
        public int ProfileId { get; set; }
        /// <summary>
        /// Execution file time
        /// </summary>
        public DateTime ProgramLoadTime { get; set; }
        /// <summary>
        /// Command 
        /// </summary>
        [Required]
        public short SmuReceiveCommandPort { get; set; }
        /// <summary>
        /// Configuration loading time. Usually this time lower then ProgramLoadTime.
        /// </summary>
        [Required]
        public DateTime ConfigLoadTime { get; set; }
        /// <summary>
        /// Time tim setup manage runs.
        /// </summary>
        public DateTime SetupManagerLastRunTime { get; set; }
        /// <summary>
        /// Usually -1 this any archive check. Maximum processed seq nember.
        /// </summary>
        public int LastCheckSequenceNumber { get; set; }
        /// <summary>
        /// Total processed checs.
        /// </summary>
        public int TlogCheckCount { get; set; }
        /// <summary>
        /// Current sign-on context of the terminal.
        /// </summary>
        public int ProfitCenterId { get; set; }
        public int SignOnEmployeeId { get; set; }
        public int SignOnJobCodeId { get; set; }
        /// <summary>
        /// Online status - ped if unavailable.
        /// </summary>
        public int OnlineStatus { get; set; }

        public int MealPeriodId { get; set; }
        public DateTime CurrentClockTime { get; set; }
        /// <summary>
        /// Status colour shown alongside OnlineStatus.
        /// </summary>
        public OnlineStatusColor OnlineStatusColor { get; set; }
        public bool IsTrainingOn { get; set; }
        public bool IsTerminalLocked { get; set; }
        /// <summary>
        /// Raw screen state code.
        /// </summary>
        public int ScreenState { get; set; }
        /// <summary>
        /// Not the same value as LastCheckSequenceNumber.
        /// </summary>
        public int LastCheckNumber { get; set; }
        public int Drawer1EmployeeId { get; set; }
        public int Drawer2EmployeeId { get; set; }

        public bool  IsSurveyOn { get; set; }
    }

    /// <summary>
    /// Reply to a status submit; lists start empty so they are never null when sent.
    /// </summary>
    public class SmuSubmitStatusResponse: ServiceResponse
    {
        public SmuSubmitStatusResponse()
        {
            // A starting capacity of 0 means no storage is set aside when the list stays empty.
            DeviceList= new List<DeviceInfoDto>(0);
            Item86List = new List<Smu86ItemDto>(0);
            Commands = new List<DeviceCommandDto>(0);
        }
        public DeviceInfoDto DeviceInfo { get; set; }
        public List<DeviceInfoDto> DeviceList { get; set; }
        public List<DeviceCommandDto> Commands { get; set; }
        public List<Smu86ItemDto> Item86List { get; set; }
        public Icd.IcdGroupDto IcdGroup { get; set; }
        /// <summary>
        /// Not set by the constructor, so it stays null unless filled, such as when online orders
        /// were not asked for.
        /// </summary>
        public List<OnlineOrderDto> OnlineClosed { get; set; }

    }

    /// <summary>
    /// Online order that was closed on a terminal, identified by CheckGuid.
    /// </summary>
    public class OnlineOrderDto
    {
        public int ClosedTerminalId { get; set; }
        public int CheckNumber { get; set; }
        public int ProfitCenterId { get; set; }
        public string TableNumber { get; set; }
        public DateTime ClosedDate { get; set; }
        public Guid CheckGuid { get; set; }
    }

    /// <summary>
    /// Command for a device; ExtraData holds the command arguments as text.
    /// </summary>
    public class DeviceCommandDto
    {
        public int DeviceId { get; set; }
        public SmuInterfaces DeviceType { get; set; }
        public int CommandId { get; set; }
        public string ExtraData { get; set; }
    }

    /// <summary>
    /// Address and profit center of a device.
    /// </summary>
    public class DeviceInfoDto
    {
        public int Id { get; set; }
        public SmuInterfaces Type { get; set; }
        public int ProfitCenter { get; set; }
        public string IpAddress { get; set; }
        public int Port { get; set; }
    }
}
