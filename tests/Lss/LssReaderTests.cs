/*
 * Builds IDX/DAT pairs with LssFiles and checks that each reader turns them into records of a
 * header plus typed data, one per entry in file order, with inactive entries still listed. The
 * check and upload readers take their data from the IDX file and read DAT bytes on request. The
 * other readers get their record from the DAT file, as written by LssFiles.Entry. The last test
 * shows what a header pointing past the end of a shortened DAT file reads as.
 */
using System;
using System.IO;
using System.Linq;
using DalveRio.Pos.Domain.Boxcars.Transactions.Financial;
using DalveRio.Pos.Domain.Boxcars.Transactions.Lss;
using DalveRio.Pos.Terminal;
using DalveRio.Pos.Terminal.Transactions.Financial;
using Xunit;
using static DalveRio.Tests.Lss.LssFiles;

namespace DalveRio.Tests.Lss
{
    public class LssReaderTests
    {
        [Fact]
        public void CheckReaderGivesEachCheckItsSummaryAndBoxcarsThatDeserializeToTheOrder()
        {
            var guid = Guid.NewGuid();
            var order = new Order { OrderNumber = 42, UniqueId = guid, Table = "12", OpenDateTime = new DateTime(2024, 5, 1, 12, 0, 0) };
            order.Servers.Add(new Server(7, "Ann", 900));
            var boxcars = new OrderBoxcarSerializer().Serialize(order);
            // The inactive check 41 writes no DAT bytes, so check 42's boxcars start at offset 0
            // and are the whole DAT file, which is why DatFileSize equals boxcars.Length.
            var reader = new LssCheckIdxDatFileDataReader(Write("OpenCheck",
                (Header(false, 41), new CHECK_SUMMARY { CheckNumber = 41 }, new byte[0]),
                (Header(true, 42, guid), new CHECK_SUMMARY { CheckNumber = 42, LockedTerminalId = 3 }, boxcars)));

            Assert.Equal(new[] { false, true }, reader.Records.Select(r => r.Header.bActiveFlag));
            var check = reader.Records[1];
            Assert.Equal(new[] { 42, 42, 3 }, new[] { check.Header.iKey0, check.Data.CheckNumber, check.Data.LockedTerminalId });
            // The Guid stored as raw bytes in the header reads back as the same Guid.
            Assert.Equal(guid, check.Header.GetGuidKeyValue());
            Assert.Equal(boxcars.Length, reader.DatFileSize);
            // ReadDatFile returns the record's DAT bytes, which deserialize back into the order.
            var read = new OrderBoxcarSerializer().DeSerialize(reader.ReadDatFile(check));
            Assert.Equal(new object[] { 42, guid, "12", order.OpenDateTime }, new object[] { read.OrderNumber, read.UniqueId, read.Table, read.OpenDateTime });
        }

        [Fact]
        public void CheckReaderGivesNoBytesForACheckOutsideTheDatFile()
        {
            // Writing 3 bytes and then 1 puts check 42 at offset 3, size 1, in a 4-byte DAT file.
            var idx = Write("ClosedCheck", (Header(true, 41), new CHECK_SUMMARY(), new byte[] { 1, 2, 3 }), (Header(true, 42), new CHECK_SUMMARY(), new byte[] { 4 }));
            // Cutting the DAT file to 3 bytes leaves check 41 whole and check 42 past the end.
            File.WriteAllBytes(Path.ChangeExtension(idx, ".DAT"), new byte[] { 1, 2, 3 });
            var reader = new LssCheckIdxDatFileDataReader(idx);
            Assert.Equal(new byte[] { 1, 2, 3 }, reader.ReadDatFile(reader.Records[0]));
            // A read past the end gives null rather than throwing.
            Assert.Null(reader.ReadDatFile(reader.Records[1]));
        }

        [Fact]
        public void UploadReaderGivesEachRequestItsIndexAndBytes()
        {
            // LsrRequestId holds the enum's integer, which is 45 for SAVECHK, as the assertion
            // below shows.
            var upload = new UPLOAD_INDEX { TerminalId = 5, ExtraID = 9, LsrRequestId = (int)LsrRequestType.SAVECHK };
            var reader = new LssUploadIdxDatFileDataReader(Write("Upload",
                (Header(true, 1), upload, new byte[] { 1, 2, 3 }), (Header(false, 2), new UPLOAD_INDEX(), new byte[] { 4 })));

            var record = reader.Records[0];
            Assert.Equal(new[] { 5, 9, 45 }, new[] { record.Data.TerminalId, record.Data.ExtraID, record.Data.LsrRequestId });
            // The header's offset and size address this request's bytes in the DAT file.
            Assert.Equal(new byte[] { 1, 2, 3 }, reader.ReadDataFile(record.Header.iDataOffset, record.Header.iDataSize));
            Assert.False(reader.Records[1].Header.bActiveFlag);
        }

        [Fact]
        public void EmpStatusReaderGivesEachClockInItsEmployeeKey()
        {
            // Entry writes no index data, so each EMP_STATUS record is read from the DAT file at
            // its header's offset.
            var reader = new LssEmpStatusIdxDatFileDataReader(Write("EmpStatus",
                Entry(false, 6, new EMP_STATUS { EmpID = 6 }),
                Entry(true, 7, new EMP_STATUS { EmpID = 7, ClockInTime = 1714564800, JobCodeID = 2, TermID = 3, ProfitCenterID = 4, TableScreenID = 5 })));

            Assert.False(reader.Records[0].Header.bActiveFlag);
            var status = reader.Records[1];
            // iKey0 comes from the header and EmpID from the record; the test gives both the same
            // value, 7.
            Assert.Equal(new[] { 7, 7, 1714564800, 2, 3, 4, 5 }, new[] { status.Header.iKey0, status.Data.EmpID, status.Data.ClockInTime,
                status.Data.JobCodeID, status.Data.TermID, status.Data.ProfitCenterID, status.Data.TableScreenID });
        }

        [Fact]
        public void SeqOrderNumReaderGivesEachProfitCenterItsOrderNumber()
        {
            var reader = new LssSeqOrderNumIdxDatFileDataReader(Write("SeqOrderNum",
                Entry(true, 2, new SEQ_ORDER_NUM { ProfitCenterID = 2, OrderNum = 120 }), Entry(false, 3, new SEQ_ORDER_NUM { ProfitCenterID = 3 })));

            Assert.Equal(new[] { true, false }, reader.Records.Select(r => r.Header.bActiveFlag));
            Assert.Equal(new[] { 2, 120 }, new[] { reader.Records[0].Data.ProfitCenterID, reader.Records[0].Data.OrderNum });
        }

        [Fact]
        public void TeamListReaderGivesEachTeamItsEmployees()
        {
            var team = new TEAM_LIST { teamID = 4, pcID = 2, empCount = 2 };
            team.EmpIds[0] = 7;
            team.EmpIds[1] = 8;
            var reader = new LssTeamListIdxDatFileDataReader(Write("TeamList", Entry(false, 3, new TEAM_LIST()), Entry(true, 4, team)));

            var read = reader.Records[1].Data;
            Assert.False(reader.Records[0].Header.bActiveFlag);
            Assert.Equal(new[] { 4, 2, 2, 7, 8 }, new[] { read.teamID, read.pcID, read.empCount, read.GetEmpId(0), read.GetEmpId(1) });
        }

        [Fact]
        public void TermShiftReaderGivesEachShiftItsTotalsTimesAndTenders()
        {
            var shift = new TERM_SHIFT { TermID = 3, Status = 1, TimeCreate = 1714564800, LoanAmt = 2000, TipPayoutCount = 2, TipPayoutAmt = 300 };
            // A high slot of the fixed tender array is used to show that the whole array survives
            // the byte layout.
            shift.Tenders[254] = new ShiftTenderStruct { Id = 1, Count = 2, PaymentAmount = 500, CurrencyAmount = 600, ChangeAmount = 100 };
            var reader = new LssTermShiftIdxDatFileDataReader(Write("TerminalData", Entry(true, 3, shift), Entry(false, 4, new TERM_SHIFT())));

            var read = reader.Records[0].Data;
            Assert.False(reader.Records[1].Header.bActiveFlag);
            Assert.Equal(new[] { 3, 3, 1, 2000, 2, 300 }, new[] { reader.Records[0].Header.iKey0, read.TermID, read.Status, read.LoanAmt,
                read.TipPayoutCount, read.TipPayoutAmt });
            // TryToDateTime turns the stored seconds into the expected DateTime, and gives null
            // for a TimeFirst that was never set.
            Assert.Equal(new DateTime(2024, 5, 1, 12, 0, 0), read.TimeCreate.TryToDateTime());
            Assert.Null(read.TimeFirst.TryToDateTime());
            Assert.Equal(shift.Tenders[254], read.GetTender(254));
        }

        [Fact]
        public void EmpShiftReaderGivesEachShiftItsTotalsTendersAndRevenues()
        {
            var shift = new EMP_SHIFT_DATA { EmpID = 7, Status = 2, ServerTotalCoverCount = 6, CashierTipPayoutAmt = 250 };
            shift.Tenders[0] = new ShiftTenderStruct { Id = 4, Count = 1, PaymentAmount = 722, TipAmount = 100 };
            shift.Revenues[0] = new ShiftRevenueStruct { Id = 1, GrossSalesAmount = 1000, DiscountAmount = 100 };
            // GetRevenue(98) must return this slot 97, whose Id is 98, while GetTender(0) returns
            // slot 0, whose Id is 4, so the two getters address slots differently.
            shift.Revenues[97] = new ShiftRevenueStruct { Id = 98, GrossSalesAmount = 500, RefundAmount = 50, IrsGrossSalesAmount = 400 };
            var reader = new LssEmpShiftDataIdxDatFileDataReader(Write("ShiftData", Entry(false, 6, new EMP_SHIFT_DATA()), Entry(true, 7, shift)));

            var read = reader.Records[1].Data;
            Assert.False(reader.Records[0].Header.bActiveFlag);
            Assert.Equal(new[] { 7, 7, 2, 6, 250 }, new[] { reader.Records[1].Header.iKey0, read.EmpID, read.Status, read.ServerTotalCoverCount,
                read.CashierTipPayoutAmt });
            Assert.Equal(shift.Tenders[0], read.GetTender(0));
            Assert.Equal(shift.Revenues[97], read.GetRevenue(98));
            // Totals sum the revenues: sales 1000 + 500 = 1500, discount 100 and refund 50;
            // IrsGrossSalesAmount 400 is not counted in sales.
            Assert.Equal(new[] { 1500L, 100L, 50L }, new[] { read.GetTotalSalesAmount(), read.GetTotalDiscountAmount(), read.GetTotalRefundAmount() });
        }

        /// <summary>
        /// A record pointing past the end of the DAT file reads blank (the migration skips an
        /// employee 0); reading a request's bytes there fails (the migration skips the request).
        /// </summary>
        [Fact]
        public void DataPastTheEndOfTheDatFileReadsBlankOrFails()
        {
            var shiftIdx = Write("ShiftData", Entry(true, 7, new EMP_SHIFT_DATA { EmpID = 7 }));
            // 10 zero bytes are far shorter than an EMP_SHIFT_DATA record, so the record falls
            // past the end of the DAT file.
            File.WriteAllBytes(Path.ChangeExtension(shiftIdx, ".DAT"), new byte[10]);
            var shift = new LssEmpShiftDataIdxDatFileDataReader(shiftIdx).Records.Single();
            // The header still gives key 7, but the data reads blank: EmpID and a tender Id are 0.
            Assert.Equal(new[] { 7, 0, 0 }, new[] { shift.Header.iKey0, shift.Data.EmpID, shift.Data.GetTender(254).Id });

            var upload = new LssUploadIdxDatFileDataReader(Write("Upload", (Header(true, 1), new UPLOAD_INDEX(), new byte[] { 1, 2, 3 })));
            var header = upload.Records.Single().Header;
            // Starting one byte in, the 3 requested bytes run past the end of the 3-byte DAT file.
            Assert.Throws<EndOfStreamException>(() => upload.ReadDataFile(header.iDataOffset + 1, header.iDataSize));
        }
    }
}
