/*
 * Creates and converts the it_cfg and it_rlt databases on the local IGCLIENTDB SQL Server
 * instance, but only when the LSS section of the ini file sets SQL to true. ProcessTask runs four
 * embedded SQL scripts in a fixed order: create it_cfg from master, convert inside it_cfg, create
 * it_rlt from master, then convert inside it_rlt. Each step opens its own connection and hands it
 * to RunResourceScript. RunResourceScript reports back through IsSuccess and ErrorMessage, and
 * ProcessTask checks IsSuccess after each step before going on. An exception thrown anywhere in
 * the sequence is caught once in ProcessTask, which logs it and records the failure.
 */
namespace DalveRio.Pos.ClientInstall.Database
{
    using System;
    using System.Data.SqlClient;
    using System.IO;
    using System.IO.Compression;
    using System.Reflection;
    using Utilities;
    using Utilities.Configuration;

    public class RunDatabaseScriptsTask : TaskItem
    {
        private readonly global::DalveRio.Pos.Utilities.IOperatingSystemUtility _operatingSystemUtility;

        public override string TaskName { get { return "Run IGCLIENTDB SQL Scripts"; } }
        public override int MaximumProgressValue { get { return 10; } }

        /// <summary>
        /// The scripts are embedded resources of the assembly that holds this class, so resource
        /// names must match that assembly's manifest names.
        /// </summary>
        private readonly Assembly _executingAssembly = Assembly.GetExecutingAssembly();

        public RunDatabaseScriptsTask(global::DalveRio.Pos.Utilities.IOperatingSystemUtility operatingSystemUtility)
        {
            this._operatingSystemUtility = operatingSystemUtility;
        }

        /// <summary>
        /// AllowContinue stays true only when the scripts are skipped, because once they are
        /// required it is set false and nothing here sets it back.
        /// </summary>
        public override void ProcessTask()
        {
            this.CurrentProgressValue = 0;
            CallOnProgressChange();

            AllowContinue = true;

            try
            {
                var iniFile = new TalroNexIniFileParser();

                bool sqlScriptsRequired = false;
                // bool.TryParse ignores case and rejects anything else, so "True" enables the
                // scripts while "1", "yes" or a missing key (default "false") skips them.
                if (bool.TryParse(iniFile.GetValue("LSS", "SQL", "false"), out bool lssSQL) && lssSQL)
                {
                    sqlScriptsRequired = true;
                    AllowContinue = false;
                    Log.Info("Client database scripts required.");
                }

                if (!sqlScriptsRequired)
                {
                    TaskItem.Log.Info("Client database scripts are NOT required. Skipping IGCLIENTDB SQL scripts.");
                    return;
                }

                // The order matters because each conversion connects to Database=it_cfg or
                // Database=it_rlt, and that database must already exist from the create step
                // before it.
                this.CreateItCfg();
                if (!this.IsSuccess)
                    return;

                this.RunItCfgConversion();
                if (!this.IsSuccess)
                    return;

                this.CreateItRlt();
                if (!this.IsSuccess)
                    return;

                this.RunItRltConversion();
                if (!this.IsSuccess)
                    return;

                this.IsSuccess = true;
            }
            catch (Exception ex)
            {
                // No transaction is opened here, so scripts or commands that already ran before
                // the exception keep their effects.
                TaskItem.Log.Error("Failed to apply IGCLIENTDB database scripts.", ex);
                this.IsSuccess = false;
                this.ErrorMessage = ex.Message;
            }
        }

        /// <summary>
        /// Reads the named resource as text, splits it with
        /// StringTools.GetExecuteCommandsFromScript, and runs each non-blank piece in order on one
        /// reused SqlCommand. It sets IsSuccess false on a missing resource and true once every
        /// command has run.
        /// </summary>
        private void RunResourceScript(SqlConnection conn, string resourceName)
        {
            string sqlScript;

            #region Get SQL Script From Resource
            using (var resourceStream = this._executingAssembly.GetManifestResourceStream(resourceName))
            {
                // GetManifestResourceStream returns null when no resource has that exact name, and
                // that case ends the task through the IsSuccess check in ProcessTask.
                if (resourceStream == null)
                {
                    this.IsSuccess = false;
                    this.ErrorMessage = string.Format("Failed to load resource [{0}]", resourceName);
                    Log.Error(this.ErrorMessage);
                    return;
                }

                CallOnProgressChange();
                using (var resourceReader = new StreamReader(resourceStream))
                {
                    sqlScript = resourceReader.ReadToEnd();

                    // An empty script returns without touching IsSuccess and also skips the
                    // progress call after the using block, so ProcessTask sees whatever value
                    // IsSuccess already held.
                    if (string.IsNullOrWhiteSpace(sqlScript))
                    {
                        Log.Warn("Script resource is empty.  Nothing to run.");
                        return;
                    }

                    Log.Info(string.Format("Running script:\n{0}", sqlScript));

                    using (var cmd = conn.CreateCommand())
                    {
                        string[] commands = StringTools.GetExecuteCommandsFromScript(sqlScript);
                        foreach (var command in commands)
                        {
                            // Blank pieces, such as text after a final separator, are skipped
                            // rather than sent to the server.
                            if (string.IsNullOrWhiteSpace(command))
                                continue;
                            cmd.CommandText = command;
                            // A failing command throws out of this method, so later commands in
                            // the same script are not run and ProcessTask's catch records the
                            // error.
                            cmd.ExecuteNonQuery();
                        }
                    }

                    this.IsSuccess = true;
                }
            }
            CallOnProgressChange();
            #endregion
        }

        /// <summary>
        /// Connects to master with Windows integrated authentication, because the database that the
        /// script creates cannot be the connection's target yet.
        /// </summary>
        private void CreateItCfg()
        {
            Log.Info("Creating it_cfg database...");

            const string serverConnectionString = @"Server=localhost\IGCLIENTDB;Database=master;Trusted_Connection=True;";
            using (var serverConnection = new SqlConnection(serverConnectionString))
            {
                serverConnection.Open();

                #region Run it_cfg_create.sql

                RunResourceScript(serverConnection, "DalveRio.Pos.ClientInstall.Database.it_cfg.create.sql");

                #endregion // Run create script

                serverConnection.Close();
            }
        }

        /// <summary>
        /// Runs inside it_cfg, so it relies on CreateItCfg having succeeded first.
        /// </summary>
        private void RunItCfgConversion()
        {
            Log.Info("Running it_cfg conversion...");

            const string connStr = @"Server=localhost\IGCLIENTDB;Database=it_cfg;Trusted_Connection=True;";
            using (var conn = new SqlConnection(connStr))
            {
                conn.Open();

                #region Run it_cfg_conv.sql

                RunResourceScript(conn, "DalveRio.Pos.ClientInstall.Database.it_cfg.conv.sql");

                #endregion // Run conversion script

                conn.Close();
            }
        }

        private void CreateItRlt()
        {
            Log.Info("Creating it_rlt database...");

            const string serverConnectionString = @"Server=localhost\IGCLIENTDB;Database=master;Trusted_Connection=True;";
            using (var serverConnection = new SqlConnection(serverConnectionString))
            {
                serverConnection.Open();

                #region Run it_rlt_create.sql

                RunResourceScript(serverConnection, "DalveRio.Pos.ClientInstall.Database.it_rlt.create.sql");

                #endregion // Run create script

                serverConnection.Close();
            }
        }

        /// <summary>
        /// Runs inside it_rlt, so it relies on CreateItRlt having succeeded first.
        /// </summary>
        private void RunItRltConversion()
        {
            Log.Info("Running it_rlt conversion...");

            const string connStr = @"Server=localhost\IGCLIENTDB;Database=it_rlt;Trusted_Connection=True;";
            using (var conn = new SqlConnection(connStr))
            {
                conn.Open();

                #region Run it_rlt_conv.sql

                RunResourceScript(conn, "DalveRio.Pos.ClientInstall.Database.it_rlt.conv.sql");

                #endregion // Run conversion script

                conn.Close();
            }
        }
    }
}
