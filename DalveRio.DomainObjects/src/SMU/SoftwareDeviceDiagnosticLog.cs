/*
 * Serializable pair of an upload type and the UTC time of that upload.
 */
using System;
namespace DalveRio.DomainObjects.SMU
{
    [Serializable]
    public class SoftwareDeviceDiagnosticLog
    {
        public SoftwareManagementUploadType Type { get; set; }
        public DateTime UploadUtcDateTime { get; set; }
    }
}
