/*
 * Checks that SMU terminal status and command records survive conversion to their fixed binary
 * layout and back, and status records through XML as well. SampleStatus builds the one status that
 * both round-trip tests serialize, and AssertSameStatus compares what comes back. The other tests
 * pin the exact bytes of command records and lists, the rules for a caller-supplied buffer and an
 * offset read, and how CommandName names command numbers.
 */
using System;
using System.Text;
using DalveRio.DomainObjects.SMU;
using Xunit;

namespace DalveRio.Tests.DomainObjects
{
    public class SmuRecordTests
    {
        private static TMU_Status SampleStatus()
        {
            return new TMU_Status
            {
                TermID = 12, StoreID = 3, OnlineStatus = 2, TerminalIP = "127.0.0.1",
                VersionNumber = "4.5.2.6467", OSProductName = "Windows 10 IoT", TrainingOn = true,
                Terminal_Online = -1, LSR_ServerOnline = -1, LastCheckSequenceNumber = 9001, IncludeOnlineOrder = true
            };
        }

        /// <summary>
        /// The flags, online values and sequence number are checked against SampleStatus's literal
        /// values, so a changed sample must change these too. SampleStatus never sets
        /// SmuMessageReceivePort, so the 8001 read back comes from TMU_Status itself on both the
        /// byte and the XML path.
        /// </summary>
        private static void AssertSameStatus(TMU_Status expected, TMU_Status actual)
        {
            Assert.Equal(expected.TermID, actual.TermID);
            Assert.Equal(expected.StoreID, actual.StoreID);
            Assert.Equal(expected.OnlineStatus, actual.OnlineStatus);
            Assert.Equal(expected.TerminalIP, actual.TerminalIP);
            Assert.Equal(expected.VersionNumber, actual.VersionNumber);
            Assert.Equal(expected.OSProductName, actual.OSProductName);
            Assert.True(actual.TrainingOn);
            Assert.Equal(-1, actual.Terminal_Online);
            Assert.Equal(-1, actual.LSR_ServerOnline);
            Assert.Equal(9001, actual.LastCheckSequenceNumber);
            Assert.Equal(8001, actual.SmuMessageReceivePort);
            Assert.True(actual.IncludeOnlineOrder);
        }

        [Fact]
        public void TerminalStatusRoundTripsThroughItsFixedLsrRecord()
        {
            TMU_Status status = SampleStatus();
            byte[] data = status.LsrSerialize();

            Assert.Equal(TMU_Status.size, data.Length);
            // TermID sits in the first four bytes, read as an Int32 in the platform's byte order:
            // 12 here.
            Assert.Equal(12, BitConverter.ToInt32(data, 0));
            Assert.Equal("127.0.0.1", Encoding.ASCII.GetString(data, 44, 9));
            AssertSameStatus(status, new TMU_Status(data));
        }

        [Fact]
        public void TerminalStatusRoundTripsThroughXml()
        {
            TMU_Status status = SampleStatus();
            AssertSameStatus(status, TMU_Status.FromXML(status.ToXML()));
        }

        [Fact]
        public void CommandRecordsRoundTripInTheirWireLayout()
        {
            byte[] command = new SMUCommandData(SMUCommand.SMU_CMD_POS_86) { CommandParam = 1 }.LsrSerialize();
            // Eight bytes: the command ID as a little-endian Int32, then CommandParam 1 as
            // another.
            Assert.Equal(new byte[] { 0x59, 0x02, 0, 0, 1, 0, 0, 0 }, command);
            var readCommand = new SMUCommandData(command);
            Assert.Equal((int)SMUCommand.SMU_CMD_POS_86, readCommand.CommandID);
            Assert.Equal(1, readCommand.CommandParam);

            var request = new SMUCommandRequest(new SMUCommandRequest { ProcessType = 4, ProcessID = 77 }.LsrSerialize());
            Assert.Equal(4, request.ProcessType);
            Assert.Equal(77, request.ProcessID);

            // This record is a single byte holding the command's value.
            byte[] software = new SoftwareManagementCommandData(SoftwareManagementCommand.UploadDiagnostics).LsrSerialize();
            Assert.Equal(new byte[] { 7 }, software);
            Assert.Equal((byte)SoftwareManagementCommand.UploadDiagnostics, new SoftwareManagementCommandData(software).CommandID);

            // A list is its count, then one 8-byte record per command.
            var list = new SMUCommandList { new SMUCommandData(SMUCommand.SMU_CMD_POS_86) { CommandParam = 1 } };
            byte[] listData = list.LsrSerialize();
            Assert.Equal(new byte[] { 1, 0, 0, 0, 0x59, 0x02, 0, 0, 1, 0, 0, 0 }, listData);
            var readList = new SMUCommandList(listData);
            Assert.Equal((1, (int)SMUCommand.SMU_CMD_POS_86, 1), (readList.Count, readList[0].CommandID, readList[0].CommandParam));
        }

        [Fact]
        public void CallerBufferMustMatchTheRecordAndOffsetReadsInsideALargerBuffer()
        {
            var command = new SMUCommandData(SMUCommand.SMU_CMD_POS_LOCK);
            // The buffer's length must equal the record's 8 bytes; one of 16 throws
            // ApplicationException.
            Assert.Throws<ApplicationException>(() => command.LsrSerialize(new byte[16]));

            byte[] buffer = new byte[8];
            // A buffer of the right size is filled and the same array is returned, not a new one.
            Assert.Same(buffer, command.LsrSerialize(buffer));

            byte[] stream = new byte[12];
            Array.Copy(buffer, 0, stream, 4, 8);
            var read = new SMUCommandData();
            // The offset 4 skips the leading bytes of the 12-byte stream, so the record is read
            // from bytes 4 to 11, where it was copied.
            read.LsrDeSerialize(stream, 4);
            Assert.Equal((int)SMUCommand.SMU_CMD_POS_LOCK, read.CommandID);
        }

        [Fact]
        public void CommandNameNamesKnownCommandsAndUnknownOtherwise()
        {
            // Names are looked up by number, so the raw 203 gets a name too, while
            // SMU_CMD_LSS_LOAD_CONFIG, though an enum member, gets "Unknown".
            Assert.Equal("Terminal Reboot and Run SetupManager", SmuDeviceCommand.CommandName((int)SMUCommand.SMU_CMD_POS_SETUPMGR));
            Assert.Equal("Kitchen Printer Service Route Alternate", SmuDeviceCommand.CommandName(203));
            Assert.Equal("Unknown", SmuDeviceCommand.CommandName((int)SMUCommand.SMU_CMD_LSS_LOAD_CONFIG));
        }
    }
}
