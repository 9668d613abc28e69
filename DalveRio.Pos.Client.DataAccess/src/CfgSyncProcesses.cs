/*
 * Runs a configuration download for a list of object types. Each supported type goes to its SQL
 * update process, together with a shared repository and a web-service client built from the
 * connection manager's server and credentials. A CfgSyncProcessRunState carries the types and
 * whether a full download is forced. The static Instance serialises runs with a lock.
 */
using System;
using System.Collections.Generic;
using DalveRio.Pos.Terminal.ServiceChannels.Csi.Clients;
using DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos;
using DalveRio.Pos.Client.DataAccess.UpdateDbProcesses;
using DalveRio.Pos.Utilities.Configuration;
using DalveRio.TWS.ConnectManagement;
using log4net;

namespace DalveRio.Pos.Client.DataAccess
{
    public class CfgSyncProcessRunState
	{
		public CfgSyncProcessRunState()
		{
			ForceReload = false;
		}

		public CfgSyncProcessRunState(bool forceReload)
		{
			ForceReload = forceReload;
		}

		/// <summary>
		/// Fixed at construction; the parameterless constructor gives false.
		/// </summary>
		public bool ForceReload { get; }
		public List<ConfigObjectType> Types { get; set; }
	}

	public class CfgSyncProcesses
	{
        public IClientConnectManager ConnectManager { get; set; }
		public TalroNexIniFileParser TalroNexIni { get; set; }
		protected static readonly ILog Log = LogManager.GetLogger(typeof(CfgSyncProcesses));
		private readonly ICfgRepository _cfgRepository = new CfgRepository();
		public static CfgSyncProcesses Instance { get; } = new CfgSyncProcesses();

		/// <summary>
		/// State must be a CfgSyncProcessRunState; null or any other object logs a warning and
		/// returns. ConnectManager must be set beforehand, since a null ConnectManager or Types
		/// throws inside the try and is only logged. Types run in list order, and the first failure
		/// stops the remaining ones.
		/// </summary>
		public void Run(object state)
		{
			lock (this)
			{
				if (!(state is CfgSyncProcessRunState s))
				{
					Log.Warn("Configuration sync was called with no types to load.");
					return;
				}
				try
				{
					if (Log.IsDebugEnabled) Log.Debug("IGCLIENTDB: Updating it_cfg data...");
					var c = new TerminalConfigurationClient(ConnectManager.WebServer, ConnectManager.WebServerUseSsl, ConnectManager.CredentialA, ConnectManager.CredentialB);
					foreach (var t in s.Types)
					{
						// Types other than Employee and JobCode are skipped.
						switch (t)
						{
							case ConfigObjectType.Employee:
								// ForceReload is passed on as DoFullDownload.
								new EmployeeSqlUpdateProcess(_cfgRepository, c) { DoFullDownload = s.ForceReload }.Update();
								break;
							case ConfigObjectType.JobCode:
								new JobCodeSqlUpdateProcess(_cfgRepository, c) { DoFullDownload = s.ForceReload }.Update();
								break;
						}
					}
				}
				catch (Exception ex)
				{
					Log.Error("Failed to sync configuration.", ex);
				}
			}
		}
	}
}
