/*
 * Records one SoftwareManagementCommand with its creation time, an optional processed time that
 * stays null until set, a completion flag, and an error number and message.
 */
using System;

namespace DalveRio.DomainObjects.SMU
{
    [Serializable]
    public class SoftareDeviceCommandStatus
    {
        public SoftwareManagementCommand Command { get; set; }
        public DateTime CreatedUtcDateTime { get; set; }
        public Nullable<DateTime> ProcessedUtcDateTime { get; set; }
        public bool IsComplete { get; set; }
        public int ErrorNumber { get; set; }
        public string ErrorMessage { get; set; }
    }
}
