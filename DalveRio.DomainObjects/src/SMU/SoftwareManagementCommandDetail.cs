/*
 * Serializable record of a SoftwareManagementCommand, its byte ID and a display name; FriendlyName
 * starts as empty, not null.
 */
using System;
namespace DalveRio.DomainObjects.SMU
{
    [Serializable]
    public class SoftwareManagementCommandDetail
    {
        public SoftwareManagementCommandDetail() 
        {
            this.FriendlyName = string.Empty;            
        }
        public SoftwareManagementCommand Command { get; set; }
        public byte ID { get; set; }        
        public string FriendlyName { get; set; }
    }
}
