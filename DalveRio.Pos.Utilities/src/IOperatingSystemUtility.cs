using System;
using Microsoft.Win32;
using DalveRio.Pos.Utilities.BarcodeLib;

using System.IO;
using System.Diagnostics;
using System.Collections;
using System.Collections.Generic;
using System.ServiceProcess;
using System.Linq;
using System.CodeDom.Compiler;

namespace DalveRio.Pos.Utilities
{
    /// <summary>
    ///     An object with methods related to things the operating system does.
    /// </summary>
    public interface IOperatingSystemUtility
    {
        #region File

        /// <summary>
        ///     Returns whether the specified file exists.
        /// </summary>
        bool FileExists(string path);

        /// <summary>
        ///     Reads all the bytes from the file at the given path.
        /// </summary>
        byte[] ReadAllFileBytes(string path);

        /// <summary>
        ///     Writes the specified bytes to the specified path.
        /// </summary>
        void WriteAllFileBytes(string path, byte[] bytes, bool overwrite);

        #endregion

        #region Drive

        /// <summary>
        ///     Returns an array of drives.
        /// </summary>
        DriveInfo[] GetAllDrives();

        /// <summary>
        ///     Returns an array of all fixed drives.
        /// </summary>
        DriveInfo[] GetAvailableFixedDrives();

        /// <summary>
        ///     Finds the fixed drive that has the most free space.
        /// </summary>
        DriveInfo FindFixedDriveWithMostFreeSpace(DriveInfo[] drives);

        /// <summary>
        ///     Creates a directory for the given path.
        /// </summary>
        void CreateDirectory(string path);

        #endregion

        #region Registry

        /// <summary>
        ///     Returns the path for DalveRio.
        /// </summary>
        string DalveRioPath { get; }

        /// <summary>
        ///     returns DalveRio registry key value
        /// </summary>
        object DalveRioRegistryKeyValue(string key);

        /// <summary>
        ///     Sets the DalveRio registry key
        /// </summary>
        /// <param name="key">Registry Key</param>
        /// <param name="value">Value to put in Registry Key</param>
        void SetDalveRioRegistryKeyValue(string key, object value, RegistryValueKind registryValueKind);

        /// <summary>
        ///     Gets the value of the specified registry key associated with DalveRio.
        /// </summary>
        object GetSoftwareRegistryKeyValue(string key, string value);


        /// <summary>
        /// Gets the value of the specified registry key associated with System.
        /// </summary>
        object GetSystemRegistryKeyValue(string key, string name);

        /// <summary>
        /// Sets the value of the registry key associated with System.
        /// </summary>
        void SetSystemRegistryKeyValue(string key, string name, object value, RegistryValueKind valueType);

        /// <summary>
        /// Sets the value of the registry key associated with DalveRio.
        /// </summary>
        void SetSoftwareRegistryKeyValue(string key, string name, object value, RegistryValueKind valueType);

        /// <summary>
        ///     Gets the value of the specified registry key associated with DalveRio, in 64-bit.
        /// </summary>
        object Get64BitSoftwareRegistryKeyValue(string key, string value);

        /// <summary>
        ///     Sets the value of the registry key associated with DalveRio, in 64-bit.
        /// </summary>
        void Set64BitSoftwareRegistryKeyValue(string key, string name, object value, RegistryValueKind valueType);

        /// <summary>
        ///     Gets the value of a registry key associated with Hardware.
        /// </summary>
        /// <param name="key">Registry Key</param>
        /// <param name="value">Value</param>
        object GetHardwareRegistryKeyValue(string key, string value);

        /// <summary>
        ///     Gets the value of the specified registry key association with AutoRun. (For 32Bit Windows Environment)
        /// </summary>
        object GetWindows32BitAutoRunKeyValue(string key);

        /// <summary>
        ///     Sets the value of the specified registry key association with AutoRun. (For 32Bit Windows Environment)
        /// </summary>
        void SetWindows32BitAutoRunKeyValue(string key, string path);

        /// <summary>
        ///     Deletes the value of the specified registry key association with AutoRun. (For 32Bit Windows Environment)
        /// </summary>
        void DeleteWindows32BitAutoRunKeyValue(string key);

        #endregion

        #region Ini

        /// <summary>
        ///     Looks up the specified key in the given ini file.
        /// </summary>
        string IniLookUp(string section, string key, string iniFileName);

        /// <summary>
        ///     Updates the specified key in the given ini file.
        /// </summary>
        bool IniUpdate(string section, string key, string value, string iniFileName);

        #endregion

        #region Process

        /// <summary>
        ///     Executes a process with the given file, arguments and working directory.
        /// </summary>
        int ExecuteProcess(string fileName, string arguments, string workDirectory,
            DataReceivedEventHandler outputDataReceiveFunc);

        /// <summary>
        /// Executes a process with the given file, arguments and working directory.
        /// </summary>
        int ExecuteProcessWow64(string fileName, string arguments, string workDirectory, DataReceivedEventHandler outputDataReceiveFunc);

        /// <summary>
        ///     Executes the given MSI.
        /// </summary>
        void ExecuteMsi(MsiInstallerInfo installerInfo);

        #endregion

        #region Windows

        /// <summary>
        /// Gets the installed windows features for the current machine.
        /// </summary>
        IEnumerable<WindowsFeature> GetInstalledWindowsFeatures();

        #endregion

        #region Device

        /// <summary>
        /// Gets the ipv4 address for the current device
        /// </summary>
        string GetDeviceIPv4Address();

        #endregion

        #region Windows Firewall
        /// <summary>
        /// Adds a particular firewall rule.
        /// </summary>
        void AddFirewallRule(FirewallRule firewallRule);
        /// <summary>
        /// Deletes a particular firewall rule.
        /// </summary>
        void DeleteFirewallRule(string firewallRuleName);
        #endregion

        #region TaskKill

        /// <summary>
        /// Calls taskkill utility on the Windows OS
        /// </summary>
        /// <param name="imageName"> image/module name</param>
        /// <param name="forceTermination"> check for bypassing the safety prompt</param>
        /// <param name="terminateChildren"> check for terminating a tree of processes</param>
        /// <returns> returns the exit code of Taskkill.exe</returns>
        int ExecuteTaskKill(string imageName, bool forceTermination, bool terminateChildren);

        #endregion

        #region Process

        /// <summary>
        /// Gets a single process by name. 
        /// </summary>
        /// <param name="processName">The name of the process to return.</param>
        /// <returns>A single process.</returns>
        Process GetSingleProcessByName(string processName);

        #endregion

        #region Device

        /// <summary>
        /// Indicates if current device is posapplicationserver
        /// </summary>
        bool IsPosApplicatonServer { get; }

        /// <summary>
        /// Indicates if current device is poswebserver
        /// </summary>
        bool IsPosWebServer { get; }

        /// <summary>
        /// Indicates if current device is posdatabaseserver
        /// </summary>
        bool IsPosDatabaseServer { get; }

        /// <summary>
        /// Indicates if current device is in domiain
        /// </summary>
        bool IsDomainComputer { get; }

        /// <summary>
        /// Operating system name of current device.
        /// </summary>
        string OperatingSystemProductName { get; }
        #endregion
    }
}
