/*
 * Wraps a two-int LSR struct holding a process type and a process ID, built either empty or from a
 * byte array through the LsrSerializableDTO base. The properties read and write the struct fields
 * directly, so the struct is the only place this state is kept.
 */
using System;
using System.Runtime.InteropServices;
using DalveRio.DomainLogic.Remotable;

namespace DalveRio.DomainObjects.SMU
{
    [Serializable]
    public class SMUCommandRequest : LsrSerializableDTO
    {
        #region Member Variables

        private SMU_GET_COMMAND_REQ internalCommand;

        #endregion

        #region LsrSerializableDTO Implementation

        protected override ILSRStruct LsrData
        {
            get { return internalCommand; }
        }

        #endregion

        /// <summary>
        /// Construct the SMU command request by deserializing a byte[]
        /// </summary>
        /// <param name="data">The LSR byte array to be deserialized</param>
        public SMUCommandRequest(byte[] data)
        {
            // LsrData returns this field, so it is assigned before the base LsrDeSerialize call
            // runs.
            internalCommand = new SMU_GET_COMMAND_REQ();
            LsrDeSerialize(data);
        }

        public SMUCommandRequest()
        {
            internalCommand = new SMU_GET_COMMAND_REQ();
        }

        public int ProcessType
        {
            get { return internalCommand.iProcessType; }
            set { internalCommand.iProcessType = value; }
        }

        public int ProcessID
        {
            get { return internalCommand.iProcessID; }
            set { internalCommand.iProcessID = value; }
        }

        #region Local class wrapping LSR struct data members

        /// <summary>
        /// Sequential layout with Pack = 1 keeps the fields in declaration order with no padding:
        /// iProcessType, then iProcessID, 8 bytes when marshaled.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private class SMU_GET_COMMAND_REQ : ILSRStruct
        {
            public int iProcessType;
            public int iProcessID;
        }

        #endregion
    }
}
