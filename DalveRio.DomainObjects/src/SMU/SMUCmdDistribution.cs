/*
 * Pairs an SMUCommandData with the process id and process type it is aimed at;
 * SMUCmdDistributionEx adds a free-form ExtraData string. The process type is stored as an int, so
 * it can be set either from an SMUInterfaces value or from a raw integer, and the ProcessType
 * property casts in both directions.
 */
using System;

namespace DalveRio.DomainObjects.SMU
{
    [Serializable]
    public class SMUCmdDistribution
    {
        private SMUCommandData _data;
        private int _processID;
        private int _processType;

        /// <summary>
        /// The parameterless constructor gives an empty command object instead of null, and leaves
        /// the process id and type at 0.
        /// </summary>
        public SMUCmdDistribution()
        {
            _data = new SMUCommandData();
        }

        /// <summary>
        /// Passes the enum through the ProcessType setter, which stores its int value.
        /// </summary>
        public SMUCmdDistribution(SMUCommandData Data, int processID, SMUInterfaces ProcessType)
        {
            _data = Data;
            _processID = processID;
            this.ProcessType = ProcessType;
        }

        public SMUCmdDistribution(SMUCommandData Data, int processID, int ProcessType)
        {
            _data = Data;
            _processID = processID;
            _processType = ProcessType;
        }

        public SMUCommandData Command
        {
            get { return _data; }
            set { _data = value; }
        }

        public int ProcessID
        {
            get { return _processID; }
            set { _processID = value; }
        }

        /// <summary>
        /// An int stored through the int constructor or SetProcessType is cast back to
        /// SMUInterfaces on read, even if no member has that value.
        /// </summary>
        public SMUInterfaces ProcessType
        {
            get { return (SMUInterfaces)_processType; }
            set { _processType = (int)value; }
        }

        // This function is required to by the Web Services API to set the SMU type
        public void SetProcessType(int processType)
        {
            _processType = processType;
        }
    }

    /// <summary>
    /// This class is an extension of the traditional SMUCmdDistribution class,
    /// including a place to store extra data.
    /// </summary>
    [Serializable]
    public class SMUCmdDistributionEx : SMUCmdDistribution
    {
        /// <summary>
        /// Stays null unless the four-argument constructor or the setter supplies it.
        /// </summary>
        private string _extraData;

        public SMUCmdDistributionEx() : base()
        {
        }

        public SMUCmdDistributionEx(SMUCommandData data, int processId, SMUInterfaces processType, string extraData)
            : base( data, processId, processType)
        {
            _extraData = extraData;
        }

        public SMUCmdDistributionEx(SMUCommandData data, int processId, SMUInterfaces processType) : base(data, processId, processType)
        {
            
        }

        public SMUCmdDistributionEx(SMUCommandData data, int processId, int processType)
            : base(data, processId, processType)
        {

        }

        public string ExtraData
        {
            get
            {
                return _extraData;
            }

            set
            {
                _extraData = value;
            }
        }
    }
}
