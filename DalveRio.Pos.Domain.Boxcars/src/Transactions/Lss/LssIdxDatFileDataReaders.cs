namespace DalveRio.Pos.Domain.Boxcars.Transactions.Lss
{
    // The readers of the store's files, one per IDX/DAT pair.

    /// <summary>OpenCheck or ClosedCheck: a CHECK_SUMMARY per entry, the check's boxcars in the DAT file.</summary>
    public class LssCheckIdxDatFileDataReader : LssIdxDatFileDataReader<CHECK_SUMMARY>
    {
        public LssCheckIdxDatFileDataReader(string idxFilePath) : base(idxFilePath, true) { }

        /// <summary>The check's boxcars, as OrderBoxcarSerializer.Serialize wrote them; null when they lie outside the DAT file.</summary>
        public byte[] ReadDatFile(LssIdxDatRecord<CHECK_SUMMARY> record) =>
            record.Header.iDataOffset >= 0 && (long)record.Header.iDataOffset + record.Header.iDataSize <= DatFileSize
                ? ReadDataFile(record.Header.iDataOffset, record.Header.iDataSize) : null;
    }

    /// <summary>Upload: an UPLOAD_INDEX per entry, the request's bytes in the DAT file.</summary>
    public class LssUploadIdxDatFileDataReader : LssIdxDatFileDataReader<UPLOAD_INDEX>
    {
        public LssUploadIdxDatFileDataReader(string idxFilePath) : base(idxFilePath, true) { }
    }

    public class LssEmpShiftDataIdxDatFileDataReader : LssIdxDatFileDataReader<EMP_SHIFT_DATA>
    {
        public LssEmpShiftDataIdxDatFileDataReader(string idxFilePath) : base(idxFilePath, false) { }
    }

    public class LssEmpStatusIdxDatFileDataReader : LssIdxDatFileDataReader<EMP_STATUS>
    {
        public LssEmpStatusIdxDatFileDataReader(string idxFilePath) : base(idxFilePath, false) { }
    }

    public class LssSeqOrderNumIdxDatFileDataReader : LssIdxDatFileDataReader<SEQ_ORDER_NUM>
    {
        public LssSeqOrderNumIdxDatFileDataReader(string idxFilePath) : base(idxFilePath, false) { }
    }

    public class LssTeamListIdxDatFileDataReader : LssIdxDatFileDataReader<TEAM_LIST>
    {
        public LssTeamListIdxDatFileDataReader(string idxFilePath) : base(idxFilePath, false) { }
    }

    public class LssTermShiftIdxDatFileDataReader : LssIdxDatFileDataReader<TERM_SHIFT>
    {
        public LssTermShiftIdxDatFileDataReader(string idxFilePath) : base(idxFilePath, false) { }
    }
}
