using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Collections;
using DalveRio.DomainLogic;
using System.Runtime.InteropServices;


namespace DalveRio.DomainObjects.SMU
{
    // Object to represent SMU83 command data type SMU_COMMAND_LIST_DATA
    [Serializable]
    public class SMUCommandList : CollectionBase, ILsrSerializable
    {
        public SMUCommandList()
        {
        }

        public SMUCommandList(byte[] Data)
        {
            LsrDeSerialize(Data);
        }

        ///////////////////////////
        ///Interface Implementation

        public void Add(SMUCommandData command)
        {
            InnerList.Add(command);
        }

        public byte[] LsrSerialize()
        {
            // Serialize the Command List object for communications with the SMU
            int commandSize = 8; // sizeof(SMU_COMMAND_DATA)
            ArrayList serialData = null;

            try
            {
                // The capacity is only a starting hint; the list grows to 4 + 8 × count bytes,
                // e.g. 3 commands give 28 bytes.
                serialData = new ArrayList(commandSize * InnerList.Count);

                // First 4 bytes contain the command count
                serialData.AddRange(BitConverter.GetBytes(InnerList.Count));

                for (int nIndex = 0; nIndex < InnerList.Count; nIndex++)
                {
                    // Each entry adds its own packed bytes in list order; the order must match
                    // what the reader expects.
                    serialData.AddRange(this[nIndex].LsrSerialize());
                }
            }
            catch (Exception e)
            {
                // The original exception is not kept; only its message goes into the new one.
                throw new Exception("Could not Serialize; reason: " + e.Message);
            }
            return (byte[])serialData.ToArray(typeof(byte));
        }

        public void LsrDeSerialize(byte[] Data)
        {
            // Deserialize the Data into the SMU Command List object
            int offset;

            try
            {
                // The first four bytes are the size for the commandsBlockSize variable, so we skip it.
                offset = BitConverter.ToInt32(Data, 0);
                offset = Marshal.SizeOf(offset);
                int size = 8; // sizeof(SMU_COMMAND_DATA)
                int nIndex = offset;
                // The command count comes from the remaining data length, not from the header.
                while (nIndex < Data.Length)
                {   
                    byte[] commandData = new byte[size];
                    // A trailing part shorter than one record makes Array.Copy throw, which is
                    // rethrown below.
                    Array.Copy(Data, nIndex, commandData, 0, size);
                    Add(new SMUCommandData(commandData));
                    nIndex += size;
                }
            }
            catch (Exception e)
            {
                throw new Exception("Could not DeSerialize; reason: " + e.Message);
            }
        }

        // Default type Indexer
        public SMUCommandData this[int i]
        {
             // The cast throws if the inner list holds anything other than SMUCommandData.
             get{ return (SMUCommandData)InnerList[i];}
        }
}   }
