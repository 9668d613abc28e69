/*
 * Process type and id plus a version string that starts empty rather than null.
 */
using System;

namespace DalveRio.DomainObjects.SMU
{
    [Serializable]
    public class SMUStatusHeader
    {
        public SMUInterfaces ProcessType;
        public int ProcessID;
        public string VersionNumber = "";
    }
}
