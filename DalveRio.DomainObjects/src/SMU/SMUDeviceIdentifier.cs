/*
 * Serializable set of a process type, a process id and an IP string, all held as public fields.
 */
using System;

namespace DalveRio.DomainObjects.SMU
{
    [Serializable]
    public class SMUDeviceIdentifier
    {
        public SMUInterfaces ProcessType;
        public int ProcessID;
        public string IP;
    }
}
