using System;
using System.Runtime.InteropServices;
using DalveRio.DomainLogic.Remotable;


namespace DalveRio.DomainObjects.SMU
{
    // Object to represent SMU83 command data typedef struct SMU_COMMAND_DATA
    [Serializable]
    public class SMUCommandData : LsrSerializableDTO
    {
        #region Member Variables

        /// <summary>
        /// Wire form of one command: two 4-byte ints, 8 bytes in all, with no padding because of
        /// Pack = 1.
        /// </summary>
        private SMU_COMMAND_DATA internalCommand;

        #endregion

        #region LsrSerializableDTO Implementation

        protected override ILSRStruct LsrData
        {
            get { return internalCommand; }
        }

        #endregion

        /// <summary>
        /// Construct the SMU Command by deserializing a byte[]
        /// </summary>
        /// <param name="data">The LSR byte array to be deserialized</param>
        public SMUCommandData(byte[] data)
        {
            // The struct must exist before LsrDeSerialize so the data has a target.
            internalCommand = new SMU_COMMAND_DATA();
            LsrDeSerialize(data);
        }

        // c'tor that accepts command as a method parameter
        public SMUCommandData(SMUCommand command)
            : this()
        {
            CommandID = (int)command;
        }

        // Default c'tor, values set by setters
        public SMUCommandData()
        {
            internalCommand = new SMU_COMMAND_DATA();
        }

        public int CommandID
        {
            get { return internalCommand.commandID; }
            set { internalCommand.commandID = value; }
        }

        public int CommandParam
        {
            get { return internalCommand.commandParm; }
            set { internalCommand.commandParm = value; }
        }

        #region Local class wrapping LSR struct data members

        /// <summary>
        /// Field order and Pack = 1 fix the byte layout: commandID at offset 0 and commandParm at
        /// offset 4. Reordering the fields breaks the wire format.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private class SMU_COMMAND_DATA : ILSRStruct
        {
            public int commandID;
            public int commandParm;  // For command 601 use 1 for NOW, 0 for SUSPENDED. Use 0 for all others.
        }

        #endregion
    }
}
