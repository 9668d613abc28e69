/*
 * Copies queued upload requests from the Upload.idx pair into it_rlt.dbo.Upload_Queue, writing one
 * row per index record that passes the shared index check. Each row's payload is read from the
 * data file at the header's offset and size, and the terminal, extra ID and request type come from
 * the index data. Only a failure to open the pair or to read a single payload is caught, and each
 * is logged and skipped at its own level.
 */
namespace DalveRio.Pos.ClientInstall.LssMigration
{
    using System;
    using System.Data.SqlClient;
    using Dapper;
    using Client.DataAccess;
    using Pos.Domain.Boxcars.Transactions.Lss;
    using Terminal;

    public class LssMigrationStepUploadQueue : LssMigrationStep
    {
        public override string StepName { get { return "Upload Queue Migration"; } }
        public override string IdxName { get { return @"Upload.idx"; } }

        protected override void Process(string idxFilePath)
        {
            LssUploadIdxDatFileDataReader reader;
            try
            {
                reader = new LssUploadIdxDatFileDataReader(idxFilePath);
            }
            catch (Exception ex)
            {
                Log.Error(string.Format("{0} cannot open LSS_DB file pair.  Skipping!", IdxName), ex);
                return;
            }

            using (var conn = RltRepository.GetConnection())
            {
                Migrate(conn, reader);
            }
        }

        private void Migrate(SqlConnection conn, LssUploadIdxDatFileDataReader reader)
        {
            // One DTO is reused for every insert, and each property is reassigned before Execute.
            const string sql = @"INSERT INTO it_rlt.dbo.Upload_Queue (term_id, extra_id, lsr_id, data) VALUES (@TerminalId, @ExtraId, @LsrType, @Data);";
            var dto = new QueuedLsrRequest();

            foreach (var record in reader.Records)
            {
                var header = record.Header;
                if (!LogAndValidateIndexRecord(header))
                    continue;

                UPLOAD_INDEX data;
                try
                {
                    // The payload is read first, so a bad offset or size skips only this record
                    // and leaves earlier inserts in place.
                    dto.Data = reader.ReadDataFile(header.iDataOffset, header.iDataSize);
                }
                catch (Exception ex)
                {
                    Log.Warn(string.Format("{0}: Invalid index [{1}] or offset [{2}] values, skipping!", IdxName, header.iIndex, header.iDataOffset), ex);
                    continue;
                }

                data = record.Data;
                dto.TerminalId = data.TerminalId;
                dto.ExtraId = data.ExtraID;
                // The stored request number is cast straight to LsrRequestType and written to
                // lsr_id.
                dto.LsrType = (LsrRequestType)data.LsrRequestId;

                // An insert that throws is not caught here and ends the migration for the
                // remaining records.
                conn.Execute(sql, dto);
            }
        }
    }
}
