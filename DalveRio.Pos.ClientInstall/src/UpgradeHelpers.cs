/*
 * Finds and stops known client programs by process name. GetRunningClientApps checks the fixed
 * ClientApps list and returns the names that have at least one running process. KillApps ends
 * every process for each name it is given. The output of the first method can therefore be passed
 * straight to the second to close whatever is running.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO.Compression;
using log4net;

namespace DalveRio.Pos.ClientInstall
{
    public static class UpgradeHelpers
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(UpgradeHelpers));

        /// <summary>
        /// Entries are process names without the .exe extension, which is the form
        /// Process.GetProcessesByName matches against on the local machine.
        /// </summary>
        private static readonly List<string> ClientApps = new List<string>
        {
            "SetASPFlag",
            "DownLoad32",
            "EnableScanner",
            "InfoReimage",
            "pelreToPaySetup",
            "ScanNow",
            "LinklyControlPanel",
            "FisCoolUtilities",
            "UpdateUSBDrivers",
            "ServicePinger",
            "FileUtility",
            "BmpToRaster",
            "DiningMgmtService",
            "IGDataCaptureUtility",
            "InfoReimage",
            "LogDataCleanUp",
            "PMS_Router",
            "PmsSmuCommandUtility",
            "SigCap",
            "ConfigureMonitor",
            "TPG_Sim",
            "LaunchProcess64",
            "BoardMode",
            "Commscr",
            "HGP_Utility",
            "Packages",
            "PMS_TCPSimulator",
            "pelreToSeat",
            "ViewQRCode",
            "ShowLsr",
            "DalveRio.Pos.DownloadZip",
            "TerminalFileDownloader",
            "DalveRio.Pos.SendReceipt",
            "DalveRio.Pos.CmpClientFacing",
            "DalveRio.Pos.LogIncident",
            "DalveRio.Pos.EngageClientFacing",
            "pelreToPayAgentDownloader",
            "HTNG_Simulator",
            "PMSXMLPostingQueueManager",
            "GalleyDisplay",
            "IgClientDbTool",
            "ScrubCCLogs",
            "PLOGVIEW",
            "ScrubPLogs",
            "ScrubTLogs"            
        };

        /// <summary>
        /// Returns names in list order, adding a name once per list entry no matter how many
        /// processes share it. An empty result means none of the listed programs are running.
        /// </summary>
        public static List<string> GetRunningClientApps()
        {
            var result = new List<string>();

            foreach (var app in ClientApps)
            {
                // Only the count of matching processes is used; their details are ignored.
                var processes = Process.GetProcessesByName(app);
                if (processes.Length > 0)
                    result.Add(app);
            }

            return result;
        }

        /// <summary>
        /// Kills every process matching each given name. Kill throws if a process has already
        /// exited or access is denied; such a failure is logged and the rest of the list is
        /// still processed.
        /// </summary>
        public static void KillApps(List<string> appsToClose)
        {
            foreach (var appToClose in appsToClose)
            {
                var processes = Process.GetProcessesByName(appToClose);
                // Kill returns without waiting for the process to exit, so a killed program may
                // still be shutting down when KillApps returns.
                foreach (var processToClose in processes)
                {
                    try
                    {
                        processToClose.Kill();
                        Log.Info($"Killed process: {processToClose.ProcessName}, ID: {processToClose.Id}");
                    }
                    catch (Win32Exception ex)
                    {
                        Log.Warn($"Could not kill process: {appToClose}", ex);
                    }
                    catch (InvalidOperationException ex)
                    {
                        Log.Warn($"Could not kill process: {appToClose}", ex);
                    }
                }
            }
        }
    }
}
