/*
 * Serves as the base for each IDX/DAT migration step. Go opens a per-step CSV log under log_dir,
 * checks that the IDX file and its DAT partner both exist in LssDbPath, and hands the IDX path to
 * the subclass's Process. When Process returns, Go reports completion to ParentTask. Subclasses
 * read the records and pass each header through LogAndValidateIndexRecord, which writes the CSV
 * row and decides whether the record is migrated. IsSuccess is the only result the caller sees,
 * and the log stream lives only while Go runs.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using DalveRio.Pos.Client.DataAccess;
using DalveRio.Pos.Domain.Boxcars.Transactions.Lss;
using DalveRio.Pos.Utilities;
using log4net;

namespace DalveRio.Pos.ClientInstall.LssMigration
{
    public abstract class LssMigrationStep : IDisposable
    {
        /// <summary>
        /// Created with the base type, so every subclass logs under the LssMigrationStep logger
        /// name.
        /// </summary>
        protected readonly ILog Log = LogManager.GetLogger(typeof(LssMigrationStep));

        /// <summary>
        /// Open only while Go runs; LogAndValidateIndexRecord writes to it, so that method can be
        /// used only from inside Process.
        /// </summary>
        private StreamWriter _csvIndexLogFileStream;

        /// <summary>
        /// Name of the step, to be logged in progress.
        /// </summary>
        public abstract string StepName { get; }

        /// <summary>
        /// Name of the IDX file (e.g. ChkBalDue.idx)
        /// </summary>
        public abstract string IdxName { get; }

        public string LogFileName { get; private set; }

        public LssMigrationTask ParentTask { get; set; }

        public string LssDbPath { get; set; }

        public bool IsSuccess { get; set; }

        /// <summary>
        /// Runs the migration as a separate thread.
        /// </summary>
        public void Go()
        {
            // Reset first so the step starts as successful; only a failed log open or an exception
            // out of Process clears it, while a missing IDX/DAT pair leaves it true.
            IsSuccess = true;
            try
            {
                // Named by date and IDX file, so TeamList.idx gives
                // <yyyyMMdd>.Migrate.TeamList.idx.csv.
                LogFileName = $"{DateTime.Now:yyyyMMdd}.Migrate.{IdxName}.csv";
                var logPath = Path.Combine(OperatingSystemUtility.Instance.DalveRioPath, "log_dir", LogFileName);
                _csvIndexLogFileStream = new StreamWriter(File.OpenWrite(logPath)) {AutoFlush = true};
            }
            catch (Exception ex)
            {
                IsSuccess = false;
                Log.Error("Failed to open migration log file stream!", ex);
                return;
            }

            // The column order matches the nine fields written by LogAndValidateIndexRecord.
            _csvIndexLogFileStream.WriteLine("Active,Index,Offset,Size,Key0,Key1,Key2,Key3,GUID");

            try
            {
                var idxFilePath = Path.Combine(LssDbPath, IdxName);
                // Both halves of the pair are needed; the DAT file is the one the LSS readers
                // open, so "SeqOrderNum.idx" is paired with "SeqOrderNum.DAT".
                if (File.Exists(idxFilePath) && File.Exists(Path.ChangeExtension(idxFilePath, ".DAT")))
                {
                    Log.Info($"Migrating IDX file [{idxFilePath}], see log {LogFileName}");
                    Process(idxFilePath);
                    // Reached only when Process returns normally, and called from whichever worker
                    // thread runs this step.
                    ParentTask.StepCompleted(this);
                }
                else
                    Log.Warn($"{IdxName} idx/dat file combination is missing, skipping.");
            }
            catch (Exception ex)
            {
                Log.Error($"Failed to migrate: {StepName}", ex);
                IsSuccess = false;
            }

            _csvIndexLogFileStream.Flush();
            _csvIndexLogFileStream.Close();
            // Clearing the field turns a later Dispose into a no-op.
            _csvIndexLogFileStream = null;
        }

        /// <summary>
        /// Child MUST log the index using this method, otherwise the migration log file won't have a complete log!
        /// </summary>
        protected bool LogAndValidateIndexRecord(INDEX_HEADER header, bool logGuidKey = false)
        {
            // Every record is written, including inactive and rejected ones; the GUID column stays
            // empty unless logGuidKey is set.
            var stat = string.Format("{0},{1},{2},{3},{4},{5},{6},{7},{8}", header.bActiveFlag, header.iIndex, header.iDataOffset, header.iDataSize,
                header.iKey0, header.iKey1, header.iKey2, header.iKey3, logGuidKey ? header.GetGuidKeyValue().ToString("N") : "");
            _csvIndexLogFileStream.WriteLine(stat);

            if (!header.bActiveFlag)
                return false;
            
            // An active record passes only with a non-negative index and offset, so index 3 with
            // offset -1 is warned about and skipped. Inactive records return false with no
            // warning.
            if (header.iIndex >= 0 && header.iDataOffset >= 0) 
                return true;

            Log.Warn($"{IdxName}: Invalid index [{header.iIndex}] or offset [{header.iDataOffset}] values, skipping!  Row:\n{stat}");

            return false;
        }

        protected abstract void Process(string idxFilePath);

        /// <summary>
        /// Closes the stream only if Go left it open; close errors are logged, not thrown.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (_csvIndexLogFileStream == null) return;

                _csvIndexLogFileStream.Flush();
                _csvIndexLogFileStream.Close();
            }
            catch (Exception ex)
            {
                Log.Error("Failed to closed file stream.", ex);
            }
        }
    }
}
