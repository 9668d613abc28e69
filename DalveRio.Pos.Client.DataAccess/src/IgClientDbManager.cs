/*
 * Administers the it_cfg and it_rlt databases on the local IGCLIENTDB SQL Server instance. It
 * reads their schemas from INFORMATION_SCHEMA into the view models, exports a table as
 * comma-separated text, backs up and restores databases, updates statistics and truncates every
 * table. Schema reads feed the other operations: export builds its SELECT from the column list,
 * and the statistics and truncate loops use the table list. Names placed into dynamic SQL go
 * through QuoteName or have their quotes doubled.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text;
using Dapper;
using log4net;

namespace DalveRio.Pos.Client.DataAccess
{
	public class IgClientDbManager
	{
		public const string InstanceName = "IGCLIENTDB";
		public const string ConnectionString = @"Server=localhost\" + InstanceName + ";Trusted_Connection=True";
		public const string ItRltDbName = "it_rlt";
		public const string ItCfgDbName = "it_cfg";
		/// <summary>
		/// SQL Server type names as returned in INFORMATION_SCHEMA.COLUMNS.DATA_TYPE.
		/// ColumnViewModel.IsNumeric and ExportTableData compare against them.
		/// </summary>
		public const string DataTypeBool = "bit";
		public const string DataTypeByte = "tinyint";
		public const string DataTypeShort = "smallint";
		public const string DataTypeInt32 = "int";
		public const string DataTypeInt64 = "bigint";
		public const string DataTypeGuid = "uniqueidentifier";
		public const string DataTypeDateTime = "datetime";
		public const string DataTypeMoney = "money";
		public const string DataTypeDecimal = "decimal";
		public const string DataTypeFloat = "float";
		public const string DataTypeUnicodeString = "nvarchar";
		public const string DataTypeAsciiString = "varchar";
		public const string DataTypeBinary = "image";

		public static SqlConnection GetConnection(string dbName)
		{
			return new SqlConnection($"Server=localhost\\{InstanceName};Database={dbName};Trusted_Connection=True;");
		}

		/// <summary>
		/// Brackets a name and doubles any closing bracket inside it, so the name stays one
		/// identifier: a]b becomes [a]]b], and null gives [].
		/// </summary>
		private static string QuoteName(string name)
		{
			return "[" + (name ?? string.Empty).Replace("]", "]]") + "]";
		}

		/// <summary>
		/// Lists every entry of the database's INFORMATION_SCHEMA.TABLES, which covers views as
		/// well as base tables, sorted by name.
		/// </summary>
		private List<string> GetDatabaseTables(SqlConnection conn, string dbName)
		{
			var tables = new List<string>();
			using (var cmd = conn.CreateCommand())
			{
				cmd.CommandText = $"SELECT TABLE_NAME FROM {QuoteName(dbName)}.INFORMATION_SCHEMA.TABLES ORDER BY TABLE_NAME ASC;";
				using (var r = cmd.ExecuteReader())
				{
					while (r.Read())
						tables.Add(r.GetString(0));
				}
			}
			return tables;
		}

		/// <summary>
		/// Columns come back in declared order. The table name is passed as a parameter, so only
		/// the database name needs quoting.
		/// </summary>
		private List<ColumnViewModel> GetTableColumns(SqlConnection conn, string dbName, string tableName)
		{
			var tables = new List<ColumnViewModel>();
			using (var cmd = conn.CreateCommand())
			{
				cmd.CommandText = $"SELECT COLUMN_NAME, DATA_TYPE FROM {QuoteName(dbName)}.INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = @tableName ORDER BY ORDINAL_POSITION;";
				cmd.Parameters.AddWithValue("@tableName", (object)tableName ?? DBNull.Value);
				using (var r = cmd.ExecuteReader())
				{
					while (r.Read())
						tables.Add(new ColumnViewModel
						{
							Name = r.GetString(0),
							Type = r.GetString(1)
						});
				}
			}
			return tables;
		}

		/// <summary>
		/// Uses one open connection for the table list and for every column query.
		/// </summary>
		private DatabaseViewModel GetDatabaseViewModel(string dbName)
		{
			var vm = new DatabaseViewModel { Name = dbName };
			using (var conn = GetConnection(vm.Name))
			{
				conn.Open();
				var tables = GetDatabaseTables(conn, vm.Name);
				vm.Tables = new List<TableViewModel>(tables.Count);
				foreach (var tableName in tables)
				{
					vm.Tables.Add(new TableViewModel
					{
						Name = tableName,
						Columns = GetTableColumns(conn, vm.Name, tableName)
					});
				}
			}
			return vm;
		}

		public DatabaseViewModel GetItRltDatabaseViewModel()
		{
			return GetDatabaseViewModel(ItRltDbName);
		}

		public DatabaseViewModel GetItCfgDatabaseViewModel()
		{
			return GetDatabaseViewModel(ItCfgDbName);
		}

		/// <summary>
		/// Writes a header line of column names, then one line per row with values joined by
		/// commas. Image columns are dropped from both the header and the SELECT, so each row's
		/// fields line up with the header. Example: columns id int, pic image and name nvarchar
		/// give the header id,name and the query SELECT [id],[name] FROM [db].dbo.[t];.
		/// File.CreateText replaces any existing file.
		/// </summary>
		public void ExportTableData(string outputFile, string dbName, string tableName)
		{
			var selectQuery = new StringBuilder("SELECT ");
			using (var writer = File.CreateText(outputFile))
			{
				using (var conn = GetConnection(dbName))
				{
					conn.Open();
					var count = 0;
					foreach (var col in GetTableColumns(conn, dbName, tableName).Where(c => c.Type != IgClientDbManager.DataTypeBinary))
					{
						// count only marks that the first column has been written, so a comma goes
						// before every later column.
						if (count != 0)
						{
							selectQuery.Append(",");
							writer.Write(",");
						}
						else
						{
							count++;
						}
						selectQuery.Append(QuoteName(col.Name));
						writer.Write(col.Name);
					}
					writer.Flush();
					writer.WriteLine();

					selectQuery.Append($" FROM {QuoteName(dbName)}.dbo.{QuoteName(tableName)};");
					using (var cmd = conn.CreateCommand())
					{
						cmd.CommandText = selectQuery.ToString();
						using (var reader = cmd.ExecuteReader())
						{
							while (reader.Read())
							{
								for (var i = 0; i < reader.FieldCount; i++)
								{
									if (i != 0) writer.Write(",");
									// Each value is written in its string form; a NULL arrives as
									// DBNull and writes as empty text.
									writer.Write(reader.GetValue(i));
								}
								writer.WriteLine();
								writer.Flush();
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// The script reads the instance's backup directory from the registry and recreates a
		/// backup device named IGCLIENTDB_ plus the database name plus .bak in that directory,
		/// dropping any old device of that name. It backs up WITH INIT, so the file holds only this
		/// backup. The return value is the full backup path from the script's first SELECT.
		/// </summary>
		public string BackupDatabase(string dbName)
		{
			const string sqlTemplate = @"
DECLARE @databasName nvarchar(50) = '{0}';
DECLARE @backupPath nvarchar(500);
DECLARE @backupDeviceName nvarchar(100) = 'IGCLIENTDB_' + @databasName + '.bak';
DECLARE @fullBackupPath nvarchar(500);
DECLARE @count int;

EXEC master.dbo.xp_instance_regread 
        N'HKEY_LOCAL_MACHINE', 
        N'Software\Microsoft\MSSQLServer\MSSQLServer',N'BackupDirectory', 
        @backupPath OUTPUT,  
        'no_output';

SET @fullBackupPath = @backupPath + '\' + @backupDeviceName;

SELECT @fullBackupPath;

SELECT @count = COUNT(*) FROM master.dbo.sysdevices WHERE name = @backupDeviceName;

IF @count > 0
	EXEC sp_dropdevice @backupDeviceName;

EXEC sp_addumpdevice 'disk',@backupDeviceName, @fullBackupPath;

BACKUP DATABASE @databasName to @backupDeviceName WITH INIT;

SELECT @fullBackupPath;
";
			// Doubling single quotes keeps the name inside the @databasName string literal.
			var sql = string.Format(sqlTemplate, dbName?.Replace("'", "''"));
			_log.Info($"Running DB backup for [{dbName}]:\n{sql}");
			using (var conn = GetConnection(dbName))
			{
				conn.Open();
				using (var cmd = conn.CreateCommand())
				{
					// 300 seconds instead of the 30-second default, since a backup can run long.
					cmd.CommandTimeout = 300;
					cmd.CommandText = sql;
					return (string)cmd.ExecuteScalar();
				}
			}
		}

		public void RestoreDatabase(string dbName, string backupFilePath)
		{
			try
			{
				// No Database is named, so the connection is not opened against the database being
				// restored.
				using (var conn = new SqlConnection($"Server=localhost\\{InstanceName};Trusted_Connection=True;"))
				{
					var literalName = dbName?.Replace("'", "''");
					var bracketName = dbName?.Replace("]", "]]");
					var literalPath = backupFilePath?.Replace("'", "''");
					// REPLACE overwrites an existing database. MOVE expects logical files named
					// after the database with Data and Log appended, and places them under fixed
					// DATA and Log folders.
					var sql =
						$@"
RESTORE DATABASE [{bracketName}] 
FROM  DISK = N'{literalPath}' 
WITH  FILE = 1,  MOVE N'{literalName}Data' TO N'{@"C:\Program Files\Microsoft SQL Server\MSSQL16.IGCLIENTDB\MSSQL\DATA\"}{literalName}Data.mdf',  MOVE N'{literalName}Log' TO N'{@"C:\Program Files\Microsoft SQL Server\MSSQL16.IGCLIENTDB\MSSQL\Log\"}{literalName}Log.ldf',  NOUNLOAD,  REPLACE
";
                    _log.Info($"Calling restore command: {sql}");
					conn.Open();
					using (var cmd = conn.CreateCommand())
					{
						cmd.CommandTimeout = 300;
						cmd.CommandText = sql;
						cmd.ExecuteNonQuery();
					}
				}
			}
			catch (System.Exception ex)
			{
				// The failure is logged with both names and rethrown unchanged.
				_log.Error($"Failed to restore {dbName} from {backupFilePath}: {ex}");
				throw;
			}
		}

		/// <summary>
		/// Reads the table list through a separate connection first, then reuses one command to run
		/// UPDATE STATISTICS for each table.
		/// </summary>
		public void UpdateDatabaseStatistics(string dbName)
		{
			var db = GetDatabaseViewModel(dbName);
			_log.Info($"Running update database statistics for [{dbName}].");
			using (var conn = GetConnection(dbName))
			{
				conn.Open();
				using (var cmd = conn.CreateCommand())
				{
					cmd.CommandTimeout = 300;
					foreach (var table in db.Tables)
					{
						cmd.CommandText = $"UPDATE STATISTICS {QuoteName(dbName)}.dbo.{QuoteName(table.Name)}";
						_log.Info($"EXEC SQL: {cmd.CommandText}");
						cmd.ExecuteNonQuery();
					}
				}
			}
		}

		/// <summary>
		/// it_cfg is emptied before it_rlt.
		/// </summary>
		public void TruncateAllData()
		{
			TruncateItCfgData();
			TruncateItRltData();
		}

		public void TruncateItCfgData()
		{
			using (var conn = GetConnection(ItCfgDbName))
			{
				conn.Open();
				foreach (var table in GetDatabaseTables(conn, ItCfgDbName))
				{
					_log.Info($"{InstanceName}: Truncating {ItCfgDbName} {table}");
					conn.Execute($"TRUNCATE TABLE {ItCfgDbName}.dbo.{QuoteName(table)}");
				}
				conn.Close();
			}
		}

		public void TruncateItRltData()
		{
			using (var conn = GetConnection(ItRltDbName))
			{
				conn.Open();
				foreach (var table in GetDatabaseTables(conn, ItRltDbName))
				{
					_log.Info($"{InstanceName}: Truncating {ItRltDbName} {table}");
					conn.Execute($"TRUNCATE TABLE {ItRltDbName}.dbo.{QuoteName(table)}");
				}
				conn.Close();
			}
		}

        private readonly ILog _log = LogManager.GetLogger(typeof(IgClientDbManager));
	}
}
