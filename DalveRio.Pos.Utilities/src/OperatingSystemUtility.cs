/*
 * Wraps Windows operating-system access for the POS software behind one shared instance. It covers
 * files, drives and directory copies, HKLM registry reads and writes, INI files, process
 * launching, installers, Windows features, firewall rules, shutdown and machine facts. The private
 * constructor runs once, when the type is initialised, and fixes _regBaseKey and _isWow64. Every
 * member with DalveRio in its name builds its registry path from _regBaseKey, and the DISM calls
 * use _isWow64 to choose between ExecuteProcess and ExecuteProcessWow64. The HARDWARE and explicit
 * 64-bit SOFTWARE readers bypass Microsoft.Win32: they open a raw handle with RegOpenKeyEx, size
 * and read the value with two RegQueryValueEx calls, and release everything in a finally block.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Management;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using log4net;

namespace DalveRio.Pos.Utilities
{
    public class OperatingSystemUtility : IOperatingSystemUtility
    {
        #region constants

        /// <summary>
        /// Access masks passed as the samDesired argument of RegOpenKeyEx; only ReadKey is used in
        /// this class, by the two raw readers.
        /// </summary>
        private enum RegistryRights
        {
            ReadKey = 131097,
            WriteKey = 131078
        }

        public const string DefaultDalveRioDirectory = "C:\\DalveRio";
        /// <summary>
        /// Either SOFTWARE\Wow6432Node\ or SOFTWARE\, chosen once in the constructor; every
        /// DalveRio key path starts with it.
        /// </summary>
        private readonly string _regBaseKey;
        /// <summary>
        /// True when this process runs under WOW64; the DISM calls read it to decide whether file
        /// system redirection must be turned off before starting dism.exe.
        /// </summary>
        private readonly bool _isWow64;

        private const string System = @"SYSTEM\";
        private const string Software = @"SOFTWARE\";
        private const string Hardware = @"HARDWARE\";
        private const string Wow6432Node = @"Wow6432Node";

        /// <summary>
        /// Flags OR-ed into the access mask of RegOpenKeyEx; KEY_WOW64_64KEY makes a 32-bit process
        /// open the 64-bit registry view.
        /// </summary>
        private enum RegWow64Options
        {
            None = 0,
            KEY_WOW64_64KEY = 0x0100,
            KEY_WOW64_32KEY = 0x0200
        }

        /// <summary>
        /// Value of IntPtr.Size in a 64-bit process, used to tell a 64-bit process from a 32-bit
        /// one.
        /// </summary>
        private const int Intsize64 = 8;

        public const string DalveRioSoftwareKey = "DalveRio";
        public const string DalveRioPathKey = "DalveRioPath";
        public const string DalveRioCentralConfigServerKey = "CentralConfigurationServer";
        public const string DalveRioCentralConfigPortKey = "CentralConfigurationPort";
        public const string DalveRioRegKeyNameIsDbServer = "IsDatabaseServer";
        public const string DalveRioRegKeyNameIsWebServer = "IsWebServer";
        public const string DalveRioRegKeyNameIsAppServer = "IsAppServer";
        public const string DalveRioRegKeyNameServerVersion = "ServerVersion";
        public const string ClientServerKey = "Server";
        public const string WindowsNTAuthorityNetworkService = "NT AUTHORITY\\NETWORK SERVICE";
        public const string PosTerminalProcessName = "PosWin32";
        public const string DalveRioFolderName = "DalveRio";
        public const string SetupManagerAutoRunRegKeyName = "Revelation SetupMgr";
        public const string ProfileIniFileName = "Profile.ini";
        public const string TalroNexIniFileName = "talronex.ini";
        public const string EmvInterfaceIniFileName = "EMV_Interface.ini";
        public const string ServiceManagerProxyIniFileName = "ServiceManagerProxy.ini";
        public const string ProfileIniDataSection = "DATA";
        public const string DalveRioOsVersionKey = "OSVersion";
        public const string DalveRioOsCsdVersionKey = "OSCSDVersion";
        public const string DalveRioOsProductKey = "OSProduct";

        #endregion

        #region DLL Imports

        [DllImport("Kernel32.dll", CharSet = CharSet.Unicode)]
        private static extern int GetPrivateProfileStringW(string section, string key, string Default, char[] buf, int lenBuf, string fileName);

        [DllImport("Kernel32.dll", CharSet = CharSet.Unicode)]
        private static extern int WritePrivateProfileStringW(string section, string key, string value, string fileName);

        [DllImport("Kernel32.dll", CharSet = CharSet.Unicode)]
        private static extern bool Wow64DisableWow64FsRedirection(ref IntPtr oldValue);

        [DllImport("Kernel32.dll", CharSet = CharSet.Unicode)]
        private static extern bool Wow64RevertWow64FsRedirection(ref IntPtr oldValue);

        [DllImport("Kernel32.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool IsWow64Process([In] IntPtr hProcess, out bool wow64Process);

        [DllImport("advapi32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern bool InitiateSystemShutdownEx(
            string lpMachineName,          // Address of string for name of computer 
            string lpMessage,              // Address of string for message to display
            uint dwTimeout,                // Time-out period, in seconds
            bool bForceAppsClosed,         // Flag that specifies whether to shutdown apps with unsaved changes
            bool bRebootAfterShutdown,     // Flag that specifies shutdown then restart
            ShutdownReason dwReason        // System shutdown reason...
            );

        /// LONG WINAPI RegOpenKeyEx(
        /// __in        HKEY hKey,
        /// __in_opt    LPCTSTR lpSubKey,
        /// __reserved  DWORD ulOptions,
        /// __in        REGSAM samDesired,
        /// __out       PHKEY phkResult
        /// );

        [DllImport("advapi32.dll")]
        private static extern uint RegOpenKeyEx(RegistryHive hKey, [MarshalAs(UnmanagedType.VBByRefStr)] ref String subKey, int options, int sam, out UIntPtr phkResult);

        /// LONG WINAPI RegSetValueEx(
        /// __in            HKEY hKey, // handle of key to set value for
        /// __in_opt        LPCTSTR lpValueName, // address of value to set
        /// __reserved      DWORD Reserved, // reserved
        /// __in            DWORD dwType, // flag for value type
        /// __in_opt        const BYTE *lpData, // address of value data
        /// __in            DWORD cbData // size of value data
        /// );

        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern uint RegSetValueEx(UIntPtr hKey, [MarshalAs(UnmanagedType.LPStr)] string lpValueName, int reserved, RegistryValueKind dwType, IntPtr lpData, int cbData);

        /// LONG WINAPI RegQueryValueEx(
        /// __in            HKEY hKey,
        /// __in_opt        LPCTSTR lpValueName,
        /// __reserved      LPDWORD lpReserved,
        /// __out_opt       LPDWORD lpType,
        /// __out_opt       LPBYTE lpData,
        /// __inout_opt     LPDWORD lpcbData
        /// );

        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern uint RegQueryValueEx(UIntPtr hKey, string lpValueName, int lpReserved, ref RegistryValueKind lpType, IntPtr lpData, ref int lpcbData);

        /// __in HKEY hKey
        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern uint RegCloseKey(UIntPtr hKey);

        #endregion

        protected static readonly ILog Log = LogManager.GetLogger(typeof(OperatingSystemUtility));

        /// <summary>
        /// Created during type initialisation and exposed through Instance; the constructor is
        /// private, so this is the only object of this class.
        /// </summary>
        private static readonly OperatingSystemUtility Singleton = new OperatingSystemUtility();

        private OperatingSystemUtility()
        {
            // Yields "SOFTWARE\Wow6432Node\".
            var regSysWow6432NodeKeyPath = string.Format("{0}{1}\\", Software, Wow6432Node);
            // A 64-bit process that finds the Wow6432Node key reads and writes the 32-bit view
            // explicitly. A 32-bit process always uses SOFTWARE\, because IntPtr.Size is 4 there.
            var containsWow6432Key = IntPtr.Size == Intsize64 && Registry.LocalMachine.OpenSubKey(regSysWow6432NodeKeyPath) != null;
            _regBaseKey = containsWow6432Key ? regSysWow6432NodeKeyPath : Software;

            try
            {
                // Any exception from the WOW64 check, such as a missing entry point, leaves
                // _isWow64 false, so the DISM calls fall back to plain ExecuteProcess.
                _isWow64 = InternalCheckIsWow64();
            }
            catch
            {
                // On some operating systems IsWow64Process does not exist so catch to return false.
                _isWow64 = false;
            }
        }

        public static OperatingSystemUtility Instance
        {
            get { return Singleton; }
        }

        /// <summary>
        /// Folder of the system files (profile.ini, talronex.ini, drivers\etc\hosts, ...); a run can
        /// point it elsewhere.
        /// </summary>
        public static string WindowsDirectory { get; set; } = @"C:\Windows";

        public bool FileExists(string path)
        {
            return File.Exists(path);
        }

        public byte[] ReadAllFileBytes(string path)
        {
            return File.ReadAllBytes(path);
        }

        public void WriteAllFileBytes(string path, byte[] bytes, bool overwrite)
        {
            // With overwrite false an existing file is left untouched and nothing is written; with
            // true the file is always written.
            if (!overwrite)
            {
                if (FileExists(path))
                {
                    return;
                }
            }

            // Replaces the whole content of an existing file and creates a missing one; the parent
            // directory must already exist.
            File.WriteAllBytes(path, bytes);
        }

        public DriveInfo[] GetAllDrives()
        {
            // Drops any drive whose name contains "A:" or "B:", for example "A:\", and keeps every
            // other type including network and removable drives.
            return DriveInfo.GetDrives().Where(d => (!d.Name.Contains("A:")) && (!d.Name.Contains("B:"))).ToArray();
        }

        public DriveInfo[] GetAvailableFixedDrives()
        {
            // Same A:/B: filter as GetAllDrives, narrowed to fixed disks.
            return DriveInfo.GetDrives().Where(d => (!d.Name.Contains("A:")) && (!d.Name.Contains("B:")) && d.DriveType == DriveType.Fixed).ToArray();
        }

        /// <summary>
        /// Scans the given array rather than querying the system, so callers decide which drives
        /// take part; returns null for a null or empty array.
        /// </summary>
        public DriveInfo FindFixedDriveWithMostFreeSpace(DriveInfo[] drives)
        {
            if (drives == null || drives.Length == 0)
            {
                return null;
            }

            long maxFreeSpace = 0;
            var foundIndex = -1;

            for (var i=0; i<drives.Length; i++)
            {
                // Non-fixed drives are skipped. The strict comparison means a drive with zero free
                // space is never picked and a tie keeps the earlier drive. Example: C fixed 10 GB,
                // D fixed 20 GB, E removable 50 GB gives D.
                if (drives[i].DriveType == DriveType.Fixed && drives[i].TotalFreeSpace > maxFreeSpace)
                {
                    maxFreeSpace = drives[i].TotalFreeSpace;
                    foundIndex = i;
                }
            }

            if (foundIndex != -1)
            {
                return drives[foundIndex];
            }

            return null;
        }

        public void CreateDirectory(string path)
        {
            // Directory.CreateDirectory also creates missing parent folders, so a nested path such
            // as C:\a\b\c works in one call.
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
        }

        public string DalveRioPath
        {
            // Null when the DalveRio key or the DalveRioPath value is absent, or when the value is
            // not a string.
            get => this.DalveRioRegistryKeyValue(DalveRioPathKey) as string;
        }

        public void DirectoryCopy(string sourceDirName, string destDirName, bool copySubDirs)
        {
            // A missing source returns without copying anything and without an error.
            if (!Directory.Exists(sourceDirName))
            {
                return;
            }

            if (!Directory.Exists(destDirName))
            {
                Directory.CreateDirectory(destDirName);
            }

            var dir = new DirectoryInfo(sourceDirName);

            if (!dir.Exists)
            {
                throw new DirectoryNotFoundException("Source directory does not exist or could not be found: " + sourceDirName);
            }

            // Subdirectories are listed before any files are copied, so only folders that existed
            // at this point are recursed into.
            var dirs = dir.GetDirectories();

            if (!Directory.Exists(destDirName))
            {
                Directory.CreateDirectory(destDirName);
            }

            // Get the files in the directory and copy them to the new location.
            var files = dir.GetFiles();

            // Existing files of the same name in the destination are overwritten.
            CopyFile(files, destDirName);

            if (copySubDirs)
            {
                foreach (var subDir in dirs)
                {
                    // Each source subfolder maps to a folder of the same name under the
                    // destination, and the recursion creates it. Example: src\logs goes to
                    // dest\logs.
                    var temppath = Path.Combine(destDirName, subDir.Name);
                    DirectoryCopy(subDir.FullName, temppath, copySubDirs);
                }
            }
        }

        private static void CopyFile(IEnumerable<FileInfo> files, string destinationDirPath)
        {
            foreach (var file in files)
            {
                string temppath = Path.Combine(destinationDirPath, file.Name);
                file.CopyTo(temppath, overwrite: true);
            }
        }

        public object DalveRioRegistryKeyValue(string key)
        {
            // Example: a 64-bit process on a system with Wow6432Node reads
            // HKLM\SOFTWARE\Wow6432Node\DalveRio; otherwise HKLM\SOFTWARE\DalveRio.
            var dalveRioSoftwareKeyPath = String.Format("{0}{1}", _regBaseKey, DalveRioSoftwareKey);
            var regKey = Registry.LocalMachine.OpenSubKey(dalveRioSoftwareKeyPath, false);
            // Null when the key or the named value does not exist; the returned object keeps the
            // registry type, for example int for a DWORD.
            return regKey?.GetValue(key);
        }

        public object GetDalveRioClientConnectRegistryKeyValue(string key)
        {
            // The Connect subkey under the same DalveRio key that DalveRioRegistryKeyValue reads.
            var dalveRioSoftwareKeyPath = string.Format("{0}{1}\\Connect", _regBaseKey, DalveRioSoftwareKey);
            var regKey = Registry.LocalMachine.OpenSubKey(dalveRioSoftwareKeyPath, false);
            return regKey?.GetValue(key);
        }

        public void SetDalveRioClientConnectRegistryKeyValue(string key, object value, RegistryValueKind registryValueKind)
        {
            var dalveRioSoftwareKeyPath = string.Format("{0}{1}\\Connect", _regBaseKey, DalveRioSoftwareKey);

            Log.Info($"Writing data to HKLM subkey [{dalveRioSoftwareKeyPath}].");

            // CreateSubKey opens the key or creates the whole missing path. It needs write access
            // to HKLM, so without admin rights an exception reaches the caller.
            var key32 = Registry.LocalMachine.CreateSubKey(dalveRioSoftwareKeyPath, writable: true);
            key32.SetValue(key, value, registryValueKind);
        }

        public void DeleteDalveRioClientConnectRegistryKey()
        {
            var dalveRioSoftwareKeyPath = string.Format("{0}{1}\\Connect", _regBaseKey, DalveRioSoftwareKey);
            Log.Info($"Deleting DalveRio Connect registry HKLM subkey [{dalveRioSoftwareKeyPath}].");

            // Deleting only when the key exists keeps DeleteSubKey from throwing on a missing key.
            // DeleteSubKey still throws if Connect has child subkeys.
            if (Registry.LocalMachine.OpenSubKey(dalveRioSoftwareKeyPath, false) != null)
            {
                Registry.LocalMachine.DeleteSubKey(dalveRioSoftwareKeyPath);
            }
        }

        public object GetDalveRioSetupManagerRegistryVersionKey()
        {
            // The "Version" value of the DalveRio Setup Manager subkey, read under _regBaseKey.
            var dalveRioSetupManagerKeyPath = String.Format("{0}{1}\\DalveRio Setup Manager", _regBaseKey, DalveRioSoftwareKey);
            var regKey = Registry.LocalMachine.OpenSubKey(dalveRioSetupManagerKeyPath, false);
            return regKey?.GetValue("Version");
        }

        public void SetDalveRioSetupManagerRegistryVersionKey(string value)
        {
            var dalveRioSetupManagerKeyPath = $"{_regBaseKey}{DalveRioSoftwareKey}\\DalveRio Setup Manager";

            Log.Info($"Writing data to HKLM subkey [{dalveRioSetupManagerKeyPath}].");

            // The value is always stored as a string, replacing any earlier Version.
            var keyPath32 = Registry.LocalMachine.CreateSubKey(dalveRioSetupManagerKeyPath, writable: true);
            keyPath32.SetValue("Version", value, RegistryValueKind.String);
        }

        public void SetDalveRioRegistryKeyValue(string key, object value, RegistryValueKind registryValueKind)
        {
            var dalveRioSoftwareKeyPath = String.Format("{0}{1}", _regBaseKey, DalveRioSoftwareKey);

            Log.Info($"Writing data to HKLM subkey [{dalveRioSoftwareKeyPath}].");

            // Writes under the same DalveRio key that DalveRioRegistryKeyValue reads, so a value
            // set here is read back there.
            var key32 = Registry.LocalMachine.CreateSubKey(dalveRioSoftwareKeyPath, writable: true);
            key32.SetValue(key, value, registryValueKind);
        }

        public object GetSoftwareRegistryKeyValue(string key, string value)
        {
            // Starts at SOFTWARE\ rather than _regBaseKey, so the view read is the default one for
            // this process's bitness.
            var softwareKeyPath = String.Format("{0}{1}", Software, key);

            try
            {
                var regKey = Registry.LocalMachine.OpenSubKey(softwareKeyPath, false);

                // Both a missing key and an exception while opening or reading end in null.
                return regKey?.GetValue(value);
            }
            catch
            {
                // intentionally does not throw, because this key does not always exist.
            }

            return null;
        }

        public object GetSystemRegistryKeyValue(string key, string name)
        {
            // The path is relative to HKLM\SYSTEM\; for example a key of
            // "CurrentControlSet\Services" reads HKLM\SYSTEM\CurrentControlSet\Services.
            var systemKeyPath = String.Format("{0}{1}", System, key);
            var regKey = Registry.LocalMachine.OpenSubKey(systemKeyPath, false);
            return regKey?.GetValue(name);
        }

        public void SetSystemRegistryKeyValue(string key, string name, object value, RegistryValueKind valueType)
        {
            var systemKeyPath = String.Format("{0}{1}", System, key);

            Log.Info($"Writing data to HKLM subkey [{systemKeyPath}].");

            // Missing subkeys along the path are created before the value is written.
            var createdKey = Registry.LocalMachine.CreateSubKey(systemKeyPath, writable: true);
            createdKey.SetValue(name, value, valueType);
        }

        public void SetSoftwareRegistryKeyValue(string key, string name, object value, RegistryValueKind valueType)
        {
            // Unlike the DalveRio setters, this path starts at SOFTWARE\ and not _regBaseKey.
            var softwareKeyPath = String.Format("{0}{1}", Software, key);

            Log.Info($"Writing data to HKLM subkey [{softwareKeyPath}].");

            var createdKey = Registry.LocalMachine.CreateSubKey(softwareKeyPath, writable: true);
            createdKey.SetValue(name, value, valueType);
        }

        public object GetHardwareRegistryKeyValue(string key, string value)
        {
            // The path is relative to HKLM\HARDWARE\ and is opened with ReadKey and no WOW64 flag.
            var hardwareKeyPath = String.Format("{0}{1}", Hardware, key);

            var pResult = UIntPtr.Zero;
            var pData = IntPtr.Zero;

            try
            {
                var bufferSize = 0;
                var kind = RegistryValueKind.Unknown;

                // A non-zero result means the key could not be opened, and the else branch throws.
                // The error message text mentions 64-bit even though no 64-bit flag is set here.
                var result = RegOpenKeyEx(RegistryHive.LocalMachine, ref hardwareKeyPath, 0, (int)RegistryRights.ReadKey, out pResult);
                if (result == 0)
                {
                    // The first query passes no buffer and only fills bufferSize with the byte
                    // size; a missing value leaves it at 0, which returns null.
                    result = RegQueryValueEx(pResult, value, 0, ref kind, IntPtr.Zero, ref bufferSize);
                    if (bufferSize == 0)
                    {
                        return null;
                    }

                    // Unmanaged memory for the data; the finally block frees it on every path,
                    // including the early returns.
                    pData = Marshal.AllocHGlobal(bufferSize);
                    result = RegQueryValueEx(pResult, value, 0, ref kind, pData, ref bufferSize);
                    if (result != 0)
                    {
                        Log.Error(String.Format("Error querying value '{0}\\{1}: 0x{2:x}, return code: {3}",
                            hardwareKeyPath, value, Marshal.GetLastWin32Error(), result));
                        return null;
                    }

                    // Only strings, DWORDs and QWORDs are converted. Binary, multi-string and any
                    // other kind fall through to the null at the end.
                    switch (kind)
                    {
                        case RegistryValueKind.String:
                            return Marshal.PtrToStringAnsi(pData);
                        case RegistryValueKind.DWord:
                            return Marshal.ReadInt32(pData);
                        case RegistryValueKind.QWord:
                            return Marshal.ReadInt64(pData);
                    }
                }
                else
                {
                    throw new Exception(string.Format("Failed to open 64 bit registry key.  Error number [{0}]", result));
                }
            }
            finally
            {
                // Runs on every return and on the throw, so the registry handle is closed exactly
                // once when it was opened.
                if (pResult != UIntPtr.Zero)
                {
                    RegCloseKey(pResult);
                }

                if (pData != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(pData);
                }
            }

            return null;
        }

        public object Get64BitSoftwareRegistryKeyValue(string key, string value)
        {
            // Only use where absolutely necessary - hack to get 64 bit registry keys on a 32 bit machine.

            var softwareKeyPath = String.Format("{0}{1}", Software, key);

            var pResult = UIntPtr.Zero;
            var pData = IntPtr.Zero;

            try
            {
                var bufferSize = 0;
                var kind = RegistryValueKind.Unknown;

                // ReadKey plus KEY_WOW64_64KEY opens HKLM\SOFTWARE\<key> in the 64-bit view even
                // from a 32-bit process.
                const int keyRightsRead = (int)RegistryRights.ReadKey | (int)RegWow64Options.KEY_WOW64_64KEY;

                // An open failure throws from inside the try; the finally block still runs, with
                // nothing yet to release.
                var result = RegOpenKeyEx(RegistryHive.LocalMachine, ref softwareKeyPath, 0, keyRightsRead, out pResult);
                if (result == 0)
                {
                    // First call only measures the value; a size of 0 (value missing) returns null
                    // before any memory is allocated.
                    result = RegQueryValueEx(pResult, value, 0, ref kind, IntPtr.Zero, ref bufferSize);
                    if (bufferSize == 0)
                    {
                        return null;
                    }

                    pData = Marshal.AllocHGlobal(bufferSize);
                    result = RegQueryValueEx(pResult, value, 0, ref kind, pData, ref bufferSize);
                    if (result != 0)
                    {
                        Log.Error(String.Format("Error querying value '{0}\\{1}: 0x{2:x}, return code: {3}",
                            softwareKeyPath, value, Marshal.GetLastWin32Error(), result));
                        return null;
                    }

                    // The log line is written only when the value name does not contain
                    // "password", in any letter case.
                    if (!value.ToLower().Contains("password"))
                    {
                        Log.Info($"Reading specific 64 bit HKLM SOFTWARE registry.  Key [{key}].");
                    }

                    // Same conversion as GetHardwareRegistryKeyValue: other value kinds return
                    // null.
                    switch (kind)
                    {
                        case RegistryValueKind.String:
                            return Marshal.PtrToStringAnsi(pData);
                        case RegistryValueKind.DWord:
                            return Marshal.ReadInt32(pData);
                        case RegistryValueKind.QWord:
                            return Marshal.ReadInt64(pData);
                    }

                }
                else
                {
                    throw new Exception(string.Format("Failed to open 64 bit registry key.  Error number [{0}]", result));
                }
            }
            finally
            {
                if (pResult != UIntPtr.Zero)
                {
                    RegCloseKey(pResult);
                }

                if (pData != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(pData);
                }
            }

            return null;
        }

        /// <summary>
        /// Writes a String, DWord or QWord value into the 64-bit SOFTWARE view. The key must
        /// already exist, because it is opened rather than created. Every failure is caught and
        /// logged below, so callers never see an exception.
        /// </summary>
        public void Set64BitSoftwareRegistryKeyValue(string key, string name, object value, RegistryValueKind valueType)
        {
            // Only use where absolutely necessary - hack to get 64 bit registry keys on a 32 bit machine.

            var pResult = UIntPtr.Zero;

            try
            {
                var softwareKeyPath = String.Format("{0}{1}", Software, key);

                const int keyAllAccess = 0xF003F;
                // keyAllAccess plus KEY_WOW64_64KEY requests full access to the 64-bit view of the
                // key.
                const int keyRightsWrite = keyAllAccess | (int)RegWow64Options.KEY_WOW64_64KEY;

                var result = RegOpenKeyEx(RegistryHive.LocalMachine,
                                          ref softwareKeyPath,
                                          0,
                                          keyRightsWrite,
                                          out pResult);

                if (result == 0)
                {
                    var dataSize = 0;
                    var pData = IntPtr.Zero;

                    #region valueKind 

                    switch (valueType)
                    {
                        case RegistryValueKind.String:
                            var pValue = (string)value;
                            // ANSI conversion gives one byte per character, and the extra byte
                            // covers the terminating null. Example: "abc" is sent as 4 bytes.
                            dataSize = pValue.Length + 1;
                            pData = Marshal.StringToHGlobalAnsi(pValue);
                            break;

                        case RegistryValueKind.DWord:
                            dataSize = Marshal.SizeOf(typeof(Int32));
                            pData = Marshal.AllocHGlobal(dataSize);
                            // The value must be boxed as Int32 exactly; any other boxed type makes
                            // the unboxing cast throw, which the outer catch logs.
                            Marshal.WriteInt32(pData, (Int32)value);
                            break;

                        case RegistryValueKind.QWord:
                            dataSize = Marshal.SizeOf(typeof(Int64));
                            pData = Marshal.AllocHGlobal(dataSize);
                            Marshal.WriteInt64(pData, (Int64)value);
                            // For any other valueType, pData stays zero and dataSize stays 0 when
                            // RegSetValueEx is called.
                            break;
                    }

                    #endregion

                    // A non-zero return is a Win32 error code; it is turned into an exception so
                    // the outer catch logs it.
                    result = RegSetValueEx(pResult, name, 0, valueType, pData, dataSize);
                    if (result != 0)
                    {
                        throw new Exception(string.Format("Failed to set 64 bit registry key.  Error number [{0}]", result));
                    }

                    // Same case-insensitive "password" rule as the reader: such names are not
                    // logged.
                    if (!name.ToLower().Contains("password"))
                    {
                        Log.Info($"Writing specifically to 64 bit HKLM SOFTWARE registry.  Key [{key}], name [{name}].");
                    }
                }
                else
                {
                    throw new Exception(string.Format("Failed to open 64 bit registry key.  Error number [{0}]", result));
                }
            }
            catch (Exception exc)
            {
                // Swallows every failure, including bad casts and open errors, after logging it.
                Log.Error("Failed to write to 64 bit registry.", exc);
            }
            finally
            {
                // Only the key handle is released here; the handle is opened with RegOpenKeyEx and
                // closed exactly once.
                if (pResult != UIntPtr.Zero)
                {
                    RegCloseKey(pResult);
                }
            }
        }

        public object GetWindows32BitAutoRunKeyValue(string key)
        {
            // Reads the Run key under _regBaseKey; returns null when the key or the named value is
            // missing.
            var path = String.Format("{0}\\Microsoft\\Windows\\CurrentVersion\\Run", _regBaseKey);

            var regKey32 = Registry.LocalMachine.OpenSubKey(path, false);
            if (regKey32 != null)
            {
                return regKey32.GetValue(key);
            }

            return null;
        }

        public void SetWindows32BitAutoRunKeyValue(string key, string value)
        {
            // The value is stored as a string, which is the command line that the Run key holds.
            var keyPath32 = String.Format("{0}Microsoft\\Windows\\CurrentVersion\\Run", _regBaseKey);

            Log.Info($"Writing data to HKLM subkey [{keyPath32}].");

            var key32 = Registry.LocalMachine.CreateSubKey(keyPath32, writable: true);
            key32.SetValue(key, value, RegistryValueKind.String);
        }

        public void DeleteWindows32BitAutoRunKeyValue(string key)
        {
            // Do not use RegQueryValueEx, DeleteValue will fail on a non existent value.
            // Do not use DeleteSubKeyTree, this will blast away the entire keyset.

            var keyPath32 = String.Format("{0}{1}", _regBaseKey, "Microsoft\\Windows\\CurrentVersion\\Run");

            // CreateSubKey opens the Run key, creating it if absent, so key32 is never null here.
            // The value is deleted only if present, because DeleteValue throws on a missing one.
            var key32 = Registry.LocalMachine.CreateSubKey(keyPath32, writable: true);
            if (key32.GetValue(key) != null)
            {
                key32.DeleteValue(key);
            }
        }

        #region misc

        public RegistryKey OpenSoftwareKey()
        {
            return OpenSoftwareKey(false);
        }

        public RegistryKey OpenSoftwareKey(bool writable)
        {
            return OpenSoftwareSubKey(null, writable);
        }

        public RegistryKey OpenSoftwareSubKey(string key)
        {
            return OpenSoftwareSubKey(key, false);
        }

        public RegistryKey OpenSoftwareSubKey(string key, bool writable)
        {
            // A null key opens the base SOFTWARE key itself (SOFTWARE\ or SOFTWARE\Wow6432Node\).
            if (key == null)
            {
                return Registry.LocalMachine.OpenSubKey(_regBaseKey, writable);
            }

            var dalveRioSoftwareKeyPath = String.Format("{0}{1}", _regBaseKey, key);
            // Returns null when the subkey does not exist; the caller owns the returned
            // RegistryKey and should dispose it.
            return Registry.LocalMachine.OpenSubKey(dalveRioSoftwareKeyPath, writable);
        }

        public String IniLookUp(String section, String key, String iniFileName)
        {
            // Off Windows NT there is no kernel32, so the lookup goes through the INI parser, and
            // an empty value is turned into null.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                // No kernel32 here: the file is read with the INI parser, with the same results.
                var value = new Configuration.IniFileParser(iniFileName).GetValue(section, key);
                return string.IsNullOrEmpty(value) ? null : value;
            }

            // 256 characters is the only buffer; a longer value comes back cut short by
            // GetPrivateProfileString.
            var result = new char[256];
            // The empty default means a missing key copies nothing. ret is the number of
            // characters copied, without the terminator.
            var ret = GetPrivateProfileStringW(section, key, string.Empty, result, result.Length, iniFileName);

            // A missing key, a missing file and a key with an empty value all give 0 characters
            // and therefore null.
            if (ret <= 0)
            {
                return null;
            }

            return new String(result, 0, ret);
        }

        public bool IniUpdate(String section, String key, String value, String iniFileName)
        {
            // Null becomes empty, so the key is always written with an empty value and never
            // removed.
            if (value == null)
            {
                value = string.Empty;
            }

            // The parser path always returns true; any write failure surfaces as an exception from
            // Save instead.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                var iniFile = new Configuration.IniFileParser(iniFileName);
                iniFile.WriteValue(section, key, value);
                iniFile.Save();
                return true;
            }

            // The Win32 call returns zero on failure; that maps to false here.
            return (WritePrivateProfileStringW(section, key, value, iniFileName) != 0);
        }

        private static bool InternalCheckIsWow64()
        {
            // IsWow64Process is only called on Windows 5.1 (XP) and later; version 5.0 and earlier
            // report false without calling it. Example: 6.1 calls it, 5.0 does not.
            if ((Environment.OSVersion.Version.Major == 5 && Environment.OSVersion.Version.Minor >= 1) ||
                Environment.OSVersion.Version.Major >= 6)
            {
                using (var p = Process.GetCurrentProcess())
                {
                    bool isWow64;
                    // False if the call itself fails, even when the flag would be true.
                    return IsWow64Process(p.Handle, out isWow64) && isWow64;
                }
            }

            return false;
        }

        /// <summary>
        /// Execute a process.
        /// </summary>
        /// <param name="fileName">The executable file.</param>
        /// <param name="arguments">The command line arguments.</param>
        /// <param name="workDirectory">The work directory, can be null.</param>
        /// <param name="outputDataReceiveFunc">The output receiver, if this value is not null, <see cref="Process.StandardOutput"/> will be redirected to the receiver.</param>
        /// <returns>The exit code.</returns>
        public int ExecuteProcess(string fileName, string arguments, string workDirectory, DataReceivedEventHandler outputDataReceiveFunc)
        {
            bool redirectStandardOutput = outputDataReceiveFunc != null;

            var startInfo = new ProcessStartInfo(fileName, arguments);

            if (!string.IsNullOrEmpty(workDirectory))
            {
                startInfo.WorkingDirectory = workDirectory;
            }

            // Redirecting output requires UseShellExecute to be false, and CreateNoWindow keeps
            // console tools such as netsh and dism from opening a window.
            startInfo.UseShellExecute = false;
            startInfo.RedirectStandardOutput = redirectStandardOutput;
            startInfo.CreateNoWindow = true;
            startInfo.ErrorDialog = false;

            using (var process = new Process())
            {
                process.StartInfo = startInfo;

                if (redirectStandardOutput)
                {
                    // The handler is attached before Start so no early line is missed. It runs on
                    // a thread-pool thread, once per line, and receives a null Data when the
                    // stream ends.
                    process.OutputDataReceived += outputDataReceiveFunc;
                }

                process.Start();

                if (redirectStandardOutput)
                {
                    // Asynchronous reading can only begin after Start; without it no
                    // OutputDataReceived event is raised.
                    process.BeginOutputReadLine();
                }

                // Blocks with no timeout. The parameterless WaitForExit also waits for redirected
                // output to be drained, so the handler has seen every line by the time the exit
                // code is returned.
                process.WaitForExit();

                return process.ExitCode;
            }
        }

        /// <summary>
        /// Execute a process. Wow64 redirect is disabled if the host operating system is 64 bit.
        /// </summary>
        /// <param name="fileName">The executable file.</param>
        /// <param name="arguments">The command line arguments.</param>
        /// <param name="workDirectory">The work directory, can be null</param>
        /// <param name="outputDataReceiveFunc">The output receiver, if this value is not null, <see cref="Process.StandardOutput"/> will be redirected to the receiver.</param>
        /// <returns>The exit code.</returns>
        public int ExecuteProcessWow64(string fileName, string arguments, string workDirectory, DataReceivedEventHandler outputDataReceiveFunc)
        {
            Log.Info("Calling Wow64DisableWow64FsRedirection to revert process redirection to allow 32 bit process to call a 64 bit process.");

            // ptr receives the previous redirection state, which the revert call needs.
            // Redirection is turned off only for the calling thread.
            IntPtr ptr = new IntPtr();
            var status = Wow64DisableWow64FsRedirection(ref ptr);
            try
            {
                // If disabling fails, no process is started and the InvalidOperationException
                // below is thrown; the finally block then skips the revert.
                if (status)
                {
                    return ExecuteProcess(fileName, arguments, workDirectory, outputDataReceiveFunc);
                }

                throw new InvalidOperationException("Unable to launch 64 bit process from 32 bit process, WOW64 file system redirection is not disabled.");
            }
            finally
            {
                // The revert runs only when the disable succeeded, whether ExecuteProcess returned
                // or threw.
                if (status)
                {
                    Log.Info("Calling Wow64RevertWow64FsRedirection to revert process redirection.");
                    Wow64RevertWow64FsRedirection(ref ptr);
                }
            }
        }

        public void ExecuteMsi(MsiInstallerInfo installerInfo)
        {
            // The MSI path is quoted so paths with spaces stay one argument; DoUninstall picks /x,
            // otherwise /i.
            var windowsArgs = installerInfo.DoUninstall
                                  ? $"/x \"{installerInfo.MsiPath}\""
                                  : $"/i \"{installerInfo.MsiPath}\"";

            // Only Quiet and Passive add a switch; any other mode passes no UI switch, leaving
            // msiexec's default interface.
            switch (installerInfo.Mode)
            {
                case MsiInstallMode.Quiet:
                    windowsArgs += " /quiet";
                    break;
                case MsiInstallMode.Passive:
                    windowsArgs += " /passive";
                    break;
            }

            if (installerInfo.SuppressRestart)
            {
                windowsArgs += " /norestart";
            }

            var msiFile = new FileInfo(installerInfo.MsiPath);
            // Log file lands under <DalveRioPath>\log_dir as <msi
            // name>-InstallerLog-<yyyyMMdd>.txt. If the DalveRioPath value is missing,
            // Path.Combine receives null and throws.
            var logPath = Path.Combine(DalveRioRegistryKeyValue(DalveRioPathKey) as string, "log_dir", $"{msiFile.Name}-InstallerLog-{DateTime.Now:yyyyMMdd}.txt");

            // Example: a quiet install with restart suppressed gives /i "<msi>" /quiet /norestart
            // /l*v "<log path>".
            windowsArgs += $" /l*v \"{logPath}\"";

            if (installerInfo.AdditionalArguments != null)
            {
                // Extra arguments are appended last, unquoted and unchanged.
                windowsArgs += $" {installerInfo.AdditionalArguments}";
            }

            Log.Info($"Launching Windows MSI [msiexec {windowsArgs}].");
            // Started through the shell by name. Without WaitForExit the method returns as soon as
            // msiexec starts, and the exit code is never checked.
            var windowsProcess = Process.Start(new ProcessStartInfo { FileName = "msiexec", Arguments = windowsArgs });
            if (windowsProcess != null && installerInfo.WaitForExit)
            {
                Log.Info("Waiting for MSI installer to complete.");
                windowsProcess.WaitForExit();
            }
        }

        public void ExecuteInstallerExe(ExeInstallerInfo installerInfo)
        {
            // Same switch layout as ExecuteMsi, but passed to the installer executable itself as
            // /install or /uninstall.
            var exeArgs = installerInfo.DoUninstall
                              ? "/uninstall"
                              : "/install";

            switch (installerInfo.Mode)
            {
                case MsiInstallMode.Quiet:
                    exeArgs += " /quiet";
                    break;
                case MsiInstallMode.Passive:
                    exeArgs += " /passive";
                    break;
            }

            if (installerInfo.SuppressRestart)
            {
                exeArgs += " /norestart";
            }

            var exeFile = new FileInfo(installerInfo.ExePath);
            // Same log folder and naming rule as ExecuteMsi, based on the executable's file name.
            var logPath = Path.Combine(DalveRioRegistryKeyValue(DalveRioPathKey) as string, "log_dir", $"{exeFile.Name}-InstallerLog-{DateTime.Now:yyyyMMdd}.txt");

            // Example: /install /quiet /norestart /log
            // <DalveRioPath>\log_dir\setup.exe-InstallerLog-<yyyyMMdd>.txt.
            exeArgs += $" /log {logPath}";

            if (installerInfo.AdditionalArguments != null)
            {
                exeArgs += $" {installerInfo.AdditionalArguments}";
            }

            Log.Info($"Launching Windows installer executable [{installerInfo.ExePath} {exeArgs}].");
            var windowsProcess = Process.Start(new ProcessStartInfo { FileName = installerInfo.ExePath, Arguments = exeArgs });
            if (windowsProcess != null && installerInfo.WaitForExit)
            {
                Log.Info("Waiting for Windows installer to complete.");
                windowsProcess.WaitForExit();
            }
        }

        public IEnumerable<WindowsFeature> GetInstalledWindowsFeatures()
        {
            // Filled by the output handler below while dism runs; 150 is only the starting
            // capacity.
            var featureNames = new List<WindowsFeature>(150);

            DataReceivedEventHandler receiveHandler = (sender, args) =>
            {
                if (string.IsNullOrEmpty(args.Data))
                {
                    return;
                }

                // Each "Feature Name : X" line starts a new entry. Split(':')[1] keeps the text
                // between the first and second colon, so "Feature Name : IIS-WebServer" gives
                // "IIS-WebServer".
                if (args.Data.StartsWith("Feature Name : "))
                {
                    featureNames.Add(new WindowsFeature { FeatureName = args.Data.Split(':')[1].Trim() });
                    return;
                }

                // A State line updates the most recently added feature; only the exact text
                // "Enabled" counts as enabled.
                if (args.Data.StartsWith("State : "))
                {
                    featureNames[featureNames.Count - 1].IsEnabled = args.Data.Split(':')[1].Trim() == "Enabled";
                    return;
                }
            };

            // Under WOW64 a 32-bit process would otherwise be redirected to the 32-bit dism.exe,
            // so redirection is turned off first.
            if (this._isWow64)
            {
                this.ExecuteProcessWow64("dism.exe", "/online /get-features", null, receiveHandler);
            }
            else
            {
                this.ExecuteProcess("dism.exe", "/online /get-features", null, receiveHandler);
            }

            // Safe to return here because ExecuteProcess waits for the process and its output
            // before returning.
            return featureNames;
        }

        protected void EnableFeature(string featureName, bool enableParents)
        {
            Log.Info("Enabling Windows feature: " + featureName);

            // With enableParents the /all switch is added so DISM also enables the features this
            // one depends on.
            var arguments = string.Format(enableParents ? "/enable-feature /all /online /featureName:{0}" : "/enable-feature /online /featureName:{0}", featureName);

            var returnCode = _isWow64
                                 ? this.ExecuteProcessWow64("dism.exe", arguments, null, null)
                                 : this.ExecuteProcess("dism.exe", arguments, null, null);

            // A non-zero exit code is only logged; callers get no failure signal.
            if (returnCode != 0)
            {
                Log.Error($"Failed to enabled Windows feature [{featureName}].  Error code [{returnCode}].");
            }
        }

        public void AddFirewallRule(FirewallRule firewallRule)
        {
            string protocol;

            // Only TCP and UDP rules are created; any other protocol returns without running
            // netsh.
            switch (firewallRule.Protocol)
            {
                case ProtocolType.Tcp:
                    protocol = "tcp";
                    break;
                case ProtocolType.Udp:
                    protocol = "udp";
                    break;
                default:
                    return;
            }

            // A port of -1 means any local port; every other value is passed as a number.
            string port = firewallRule.Port == -1 ? "Any" : firewallRule.Port.ToString();

            // Inbound allow rule for all remote addresses and for the domain, private and public
            // profiles. Quotes are stripped from the name so it stays one quoted argument.
            string args = $"advfirewall firewall add rule name = \"{StripQuotes(firewallRule.Name)}\"  dir = in protocol = {protocol} action = allow localport = {port} remoteip = any profile = domain,private,public";

            if (!string.IsNullOrEmpty(firewallRule.Program))
            {
                // The program restriction is added only when a path is given; its quotes are
                // stripped the same way.
                args += $" program = \"{StripQuotes(firewallRule.Program)}\"";
            }

            Log.Info("Adding firewall rule with command: " + args);

            // netsh's exit code is ignored, so a failed rule is not reported.
            this.ExecuteProcess("netsh", args, null, null);
        }

        public void DeleteFirewallRule(string firewallRuleName)
        {
            // netsh deletes every rule with this name, not just one.
            string args = $"advfirewall firewall delete rule name = \"{StripQuotes(firewallRuleName)}\"";

            Log.Info($"Deleting firewall rule: [{firewallRuleName}].");

            this.ExecuteProcess("netsh", args, null, null);
        }

        public int ExecuteTaskKill(string imageName, bool forceTermination, bool terminateChildren)
        {
            // Uses the full path in the system directory rather than relying on PATH.
            string exePath = Path.Combine(Environment.SystemDirectory, "TaskKill.exe");

            // Example: imageName "PosWin32.exe" with both flags gives "/im PosWin32.exe /f /t".
            string args = $"/im {imageName}";

            if (forceTermination)
            {
                args += " /f";
            }

            if (terminateChildren)
            {
                args += " /t";
            }

            Log.Info($"Executing Windows TaskKill.exe from [{exePath}] on image name [{imageName}]");

            return this.ExecuteProcess(exePath, args, Environment.SystemDirectory, null);
        }

        private static string StripQuotes(string value)
        {
            // Null stays null; otherwise every double quote is removed.
            return value?.Replace("\"", string.Empty);
        }

        #endregion

        public static void InitiateSystemShutdown(int delaySeconds, string comment)
        {
            // Delays above 200 seconds are replaced by 60, not capped at 200. Example: 300 becomes
            // 60, while 200 stays 200.
            if (delaySeconds > 200)
            {
                delaySeconds = 60;
            }

            if (string.IsNullOrEmpty(comment))
            {
                // An empty or null comment is replaced so shutdown always gets a /c text.
                comment = "DalveRio executed reboot.";
            }

            Log.Info($"Reboot device in [{delaySeconds}] seconds with comment [{comment}].");

            // P= Planned vs U=Unplanned
            // 4= Application:Maintenance (Planned)

            Instance.ExecuteProcess(@"shutdown.exe", string.Format("/r /t {0} /d p:4:2 /c \"{1}\"", delaySeconds, StripQuotes(comment)), @"", null);
        }

        public string GetDeviceIPv4Address()
        {
            var hostName = Dns.GetHostName();
            var host = Dns.GetHostEntry(hostName);

            // Returns the first IPv4 address in the order DNS lists them, which may not be the one
            // used on a given network; null if the host has none.
            foreach (var ip in host.AddressList)
            {
                if (ip.AddressFamily == AddressFamily.InterNetwork)
                {
                    return ip.ToString();
                }
            }

            return null;
        }

        public Process GetSingleProcessByName(string processName)
        {
            // Several processes may share the name; only the first in the returned order is used,
            // and null is returned when none match.
            var processList = Process.GetProcessesByName(processName);
            var process = processList.FirstOrDefault();
            if (process != null)
            {
                return process;
            }

            return null;
        }

        public bool IsPosApplicatonServer
        {
            get
            {
                // The value must be a DWORD equal to 1. A missing value gives false, and a value
                // stored as a string makes the cast throw.
                var regValue = (int?)DalveRioRegistryKeyValue(DalveRioRegKeyNameIsAppServer);
                return (regValue.HasValue && regValue.Value == 1);
            }
        }

        public bool IsPosWebServer
        {
            get
            {
                // Same rule as IsPosApplicatonServer, for the IsWebServer value.
                var regValue = (int?)DalveRioRegistryKeyValue(DalveRioRegKeyNameIsWebServer);
                return (regValue.HasValue && regValue.Value == 1);
            }
        }

        public bool IsPosDatabaseServer
        {
            get
            {
                // Same rule as IsPosApplicatonServer, for the IsDatabaseServer value.
                var regValue = (int?)DalveRioRegistryKeyValue(DalveRioRegKeyNameIsDbServer);
                return (regValue.HasValue && regValue.Value == 1);
            }
        }

        public bool IsDomainComputer
        {
            get
            {
                try
                {
                    // Queries the WMI Win32_ComputerSystem object for this machine's name; Get
                    // loads its properties before PartOfDomain is read.
                    using (var myComputer = new ManagementObject("Win32_ComputerSystem.Name='" + Environment.MachineName + "'"))
                    {
                        myComputer.Get();

                        var partOfDomain = myComputer["PartOfDomain"];

                        // A missing property counts as not joined to a domain.
                        return partOfDomain != null && (bool)partOfDomain;
                    }
                }
                catch (Exception exc)
                {
                    Log.Debug($"Exception in IsDomainComputer() - [{exc.Message}]");
                    // Any WMI failure is treated as a domain member.
                    return true;
                }
            }
        }

        public string OperatingSystemProductName
        {
            get
            {
                try
                {
                    // On any failure, such as WMI being unavailable, the fallback below returns
                    // the .NET version string instead.
                    return GetProductName();
                }
                catch (Exception exc)
                {
                    Log.Debug($"Exception getting OperatingSystemProductName() - [{exc.Message}]");
                    return Environment.OSVersion.VersionString;
                }
            }
        }

        private string GetProductName()
        {
            var searcher = new ManagementObjectSearcher(new SelectQuery("SELECT * FROM Win32_OperatingSystem"));
            // First throws when WMI returns no operating system object; the
            // OperatingSystemProductName property catches that.
            var queryObject = searcher.Get().OfType<ManagementObject>().First();
            // Caption holds the display name of the installed Windows edition.
            var nameProperty = queryObject.Properties["Caption"].Value;
            return nameProperty.ToString();
        }
    }
}
