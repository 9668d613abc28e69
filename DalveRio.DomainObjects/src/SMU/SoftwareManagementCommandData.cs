/*
 * Wraps a one-byte LSR struct holding a software management command id. It can be built empty,
 * from an enum value, or from a byte array through the LsrSerializableDTO base. CommandID reads
 * and writes the struct directly, while Argument is an ordinary property kept outside the struct
 * that LsrData returns.
 */
using DalveRio.DomainLogic.Remotable;
using System;
using System.Runtime.InteropServices;

namespace DalveRio.DomainObjects.SMU
{
    [Serializable]
    public class SoftwareManagementCommandData : LsrSerializableDTO
    {
        
        private SOFTWARE_MANAGEMENT_COMMAND_DATA internalCommand;

        protected override ILSRStruct LsrData
        {
            get
            {
                return internalCommand;
            } 
        }


        /// <summary>
        /// Construct the SMU Command by deserializing a byte[]
        /// </summary>
        /// <param name="data">The LSR byte array to be deserialized</param>
        public SoftwareManagementCommandData(byte[] data)
        {
           // LsrData returns this field, so it is assigned before LsrDeSerialize runs.
           internalCommand = new SOFTWARE_MANAGEMENT_COMMAND_DATA();
           LsrDeSerialize(data);
        }

        public SoftwareManagementCommandData(SoftwareManagementCommand command)
            : this()
        { 
            // The enum value is cast to byte, which keeps only its low 8 bits.
            CommandID = (byte)command;
        }

        public SoftwareManagementCommandData()
        {
            internalCommand = new SOFTWARE_MANAGEMENT_COMMAND_DATA();
        }

        public byte CommandID
        {
            get { return internalCommand.commandID; }
            set { internalCommand.commandID = value; }
        }

        public string Argument { get; set; }
                

        #region Local class wrapping LSR struct data members

        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private class SOFTWARE_MANAGEMENT_COMMAND_DATA : ILSRStruct
        {
            public byte commandID;            
        }

        #endregion
    }
}
