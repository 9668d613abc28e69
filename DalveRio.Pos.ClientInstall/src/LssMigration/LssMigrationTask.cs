/*
 * Runs the one-time move of LSS_DB data into it_rlt. If the LSS_DB folder is missing, it only
 * records the migration as done. Otherwise it checks the _Dat_To_Sql_Migration flag table, returns
 * if a prior run is recorded, and truncates it_rlt data. It then starts eight LssMigrationStep
 * instances in parallel, each pointed at the LSS_DB folder and back at this task. After all of
 * them finish, it folds their IsSuccess values into its own and writes the flag, while the steps
 * report progress through StepCompleted from their own threads.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Threading.Tasks;
using Dapper;
using DalveRio.Pos.Client.DataAccess;
using DalveRio.Pos.Terminal.Configuration;
using DalveRio.Pos.Utilities;
using DalveRio.TWS.ConnectManagement;

namespace DalveRio.Pos.ClientInstall.LssMigration
{
    /// <summary>
    /// Migrates LSS_DB IDX and DAT file data to their corresponding it_rlt.dbo tables.
    /// </summary>
    public class LssMigrationTask : TaskItem
    {
        /// <summary>
        /// Name of the task displayed in the UI progress window.
        /// </summary>
        public override string TaskName => _taskName;

        /// <summary>
        /// 10
        /// </summary>
        public override int MaximumProgressValue => 10;

        private string _taskName = "LSS_DB to SQL Migration";
        private readonly string _lssDbPath;

        public LssMigrationTask(IOperatingSystemUtility operatingSystemUtility, IClientConnectManager connectManager)
        {
            var igPath = operatingSystemUtility.DalveRioPath;
            // Steps read their IDX/DAT files from this folder under the DalveRio path.
            _lssDbPath = Path.Combine(igPath, "LSS_DB");

            Context = new PosContext
            {
                EnterpriseId = connectManager.EnterpriseId,
                DivisionId = connectManager.DivisionId,
                StoreId = connectManager.StoreId,
                CurrencyDecimalDigits = connectManager.CurrencyDecimalDigits,
                TimeZoneName = RegistryTimeZoneInformation.CurrentTimeZone.StandardName
            };
        }

        public override void ProcessTask()
        {
            // No LSS_DB: nothing to do
            if (!Directory.Exists(_lssDbPath))
            {
                Log.Info("LSS_DB does not exist, no IDX/DAT migration necessary.");
                // The flag is written even here, so if LSS_DB appears later, the SQL check finds
                // it and returns early.
                SetMigrationStatus();
                return;
            }

            try
            {
                using (var conn = RltRepository.GetConnection())
                {
                    // Dapper converts the first column of the first row to bool. A row that reads
                    // true means a previous run finished, and the method returns without touching
                    // data or the flag.
                    if (conn.ExecuteScalar<bool>("SELECT TOP 1 * FROM it_rlt.dbo._Dat_To_Sql_Migration;"))
                    {
                        Log.Info("LSS_DB migration state has already completed.  Nothing to do.");
                        return;
                    }
                }

                // Truncate all data in the database since we don't want to duplicate any rows.  We're going to re-issue a
                // full sync of all current data anyway to ensure data integrity if this installer fails to update the state.
                Log.Info($"Truncating all data in it_rlt database in IGCLIENTDB instance to prepare for LSS_DB migration.");
                var writer = new IgClientDbManager();
                writer.TruncateItRltData();
            }
            catch (Exception ex)
            {
                var msg = "Failed to connect to IGCLIENTDB to verify LSS migration state.";
                Log.Error(msg, ex);
                // A connection failure is not fatal here: the error is recorded, execution falls
                // through (skipping the truncate if it had not run yet), and the steps still run.
                IsSuccess = AllowContinue = true;
                ErrorMessage = msg;
            }

            CallOnProgressChange();


            var migrationSteps = new List<LssMigrationStep>
            {
                new LssMigrationStepEmpStatus(),
                new LssMigrationStepOrderSeqNum(),
                new LssMigrationStepTeamList(),
                new LssMigrationStepOpenChecks(),
                new LssMigrationStepClosedChecks(),
                new LssMigrationStepEmpShifts(),
                new LssMigrationStepTerminalShifts(),
                new LssMigrationStepUploadQueue()
            };

            var tasks = new List<Task>(migrationSteps.Count);
            var started = DateTime.Now;
            Log.Info($"Running LSS_DB to SQL migration.  LSS_DB [{_lssDbPath}] Context:\n{Context}");
            foreach (var step in migrationSteps)
            {
                step.LssDbPath = _lssDbPath;
                step.ParentTask = this;
                // The foreach variable is fresh on each iteration, so each lambda runs its own
                // step.
                tasks.Add(Task.Run(() => step.Go()));
            }
            
            // Blocks until all eight steps end; their results are then read from each step's
            // IsSuccess.
            Task.WaitAll(tasks.ToArray());
            // If one fails, they all fail.
            foreach (var step in migrationSteps)
            {
                if (!step.IsSuccess)
                {
                    IsSuccess = false;
                    break;
                }
                
            }

            Log.Info($"Migration total time: {DateTime.Now - started:g}");

            // Written whether or not a step failed, so a later run finds the flag and returns
            // without retrying.
            SetMigrationStatus();

            if (!IsSuccess) Log.Error("LSS_DB to SQL migration completed with errors!");
        }

        /// <summary>
        /// Truncating first leaves exactly one row holding 1; a failure here is only logged.
        /// </summary>
        private static void SetMigrationStatus()
        {
            try
            {
                using (var conn = RltRepository.GetConnection())
                {
                    conn.Execute("TRUNCATE TABLE it_rlt.dbo._Dat_To_Sql_Migration;");
                    conn.Execute("INSERT INTO it_rlt.dbo._Dat_To_Sql_Migration VALUES (1);");
                }
            }
            catch (Exception ex)
            {
                Log.Error("Failed to update _Dat_To_Sql_Migration with status.", ex);
            }
        }

        public PosContext Context { get; }

        /// <summary>
        /// Steps call this concurrently from worker threads, and the lock keeps the name change and
        /// its progress notification together.
        /// </summary>
        public void StepCompleted(LssMigrationStep step)
        {
            lock (this)
            {
                _taskName = $"Completed: {step.StepName}";
                CallOnProgressChange();
            }
        }
    }
}
