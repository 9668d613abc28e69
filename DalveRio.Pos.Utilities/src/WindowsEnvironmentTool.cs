using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.IO;
using System.ServiceProcess;
using System.Windows.Forms;
using log4net;
using log4net.Util;
using System.Xml.Schema;

namespace DalveRio.Pos.Utilities
{
    public class WindowsEnvironmentTool
    {
        /// <summary>
        /// The version for the .NET framework V1.
        /// </summary>
        public const string DotNetV1 = "v1.0.3705";
        /// <summary>
        /// The version for the .NET framework V1.1.
        /// </summary>
        public const string DotNetV1dot1 = "v1.1.4322";
        /// <summary>
        /// The version for the .NET framework V2.
        /// </summary>
        public const string DotNetV2 = "v2.0.50727";
        /// <summary>
        /// The WMI CIMV2 path.
        /// </summary>
        public const string WmiCimv2Path = @"\root\CIMV2";
        private const int DECIMAL_PLACE = 2;
        private const string SPACE_SEPARATOR = " ";
        private const string MEMORY_SIZE_TEXT = "GB";
        
        protected static readonly ILog Log = LogManager.GetLogger(typeof(WindowsEnvironmentTool));
        /// <summary>
        /// Shared across all callers; GetTotalDiskSpace and GetAvailableDiskSpace read the install
        /// path through it on every call.
        /// </summary>
        private static IOperatingSystemUtility _operatingSystemUtility = OperatingSystemUtility.Instance;
        /// <summary>
        /// Overwritten by each disk-space call rather than cached, so a registry change is picked
        /// up on the next call.
        /// </summary>
        private static String _dalveRioPath;
        #region Local User Management

        public const string LocalUsersGroup = "Users";

        /// <summary>
        /// Returns true if the specified server is local. The server name is consider local if it's blank or if is the same 
        /// as the local computer name, localhost or . 
        /// </summary>
        /// <param name="serverName">The server name.</param>
        /// <returns><value>True</value> if this is the local machine.</returns>
        public static bool IsLocal(String serverName)
        {
            // Null, empty and whitespace-only names all count as the local machine.
            if (String.IsNullOrWhiteSpace(serverName))
            {
                return true;
            }

            // The comparison ignores case for the machine name and "localhost", but "." must match
            // exactly.
            if (String.Compare(serverName, Environment.MachineName, true) == 0 || String.Compare(serverName, "localhost", true) == 0 || serverName == ".")
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Throws when the computer is not joined to a domain; callers on workgroup machines must
        /// handle that.
        /// </summary>
        public static string MachineDomain
        {
            get
            {

                return System.DirectoryServices.ActiveDirectory.Domain.GetComputerDomain().Name;
            }
        }

        /// <summary>
        /// Creates the management scope given the server, username, password and wmi namespace
        /// </summary>
        /// <param name="server">Server to connect to</param>
        /// <param name="username">username to connect with</param>
        /// <param name="password">password to connect with</param>
        /// <param name="wmiNamespace">wmi namespace to connect to</param>
        /// <returns></returns>
        public static System.Management.ManagementScope CreateManagementScope(String server, String username, String password, String wmiNamespace)
        {
            //Initialize connection variables and overwrite server to localhost if local. 
            bool isRemote = false;
            // Local targets are rewritten to "localhost" so the scope path is always of the form
            // \\server\namespace.
            if (WindowsEnvironmentTool.IsLocal(server))
            {
                server = "localhost";
            }
            else
            {
                isRemote = true;
            }

            //Create Management Scope options object
            String scopePath = String.Format(@"\\{0}{1}", server, wmiNamespace);
            System.Management.ConnectionOptions options = new System.Management.ConnectionOptions();
            // PacketPrivacy encrypts the WMI traffic, which matters because credentials may be
            // passed for remote scopes.
            options.Authentication = System.Management.AuthenticationLevel.PacketPrivacy;
            // Credentials are set only for remote servers, since WMI rejects explicit credentials
            // on a local connection.
            if (isRemote)
            {
                options.Username = username;
                options.Password = password;
            }

            //Create and return management Scope
            return new System.Management.ManagementScope(scopePath, options);
        }

        /// <summary>
        /// Determines whether the machine user exist.
        /// </summary>
        /// <param name="username">The username.</param>
        /// <param name="machineName">Name of the machine.</param>
        /// <returns>Value <c>True</c> if the user exists.</returns>
        public static bool DoesMachineUserExist(String username, String machineName)
        {
            // Only the "user not found" COM error maps to false. Any other COM error is rethrown,
            // and other exception types propagate.
            using (System.DirectoryServices.DirectoryEntry directoryEntry = new System.DirectoryServices.DirectoryEntry("WinNT://" + machineName + ",computer"))
            {
                try
                {
                    // Find throws rather than returning null when the user is absent, which is why
                    // the catch decides the result.
                    using (System.DirectoryServices.DirectoryEntry userEntry = directoryEntry.Children.Find(username, "User"))
                    {
                        return true;
                    }
                }
                catch (System.Runtime.InteropServices.COMException comEx)
                {
                    if (comEx.ErrorCode == -2147022675)
                    {
                        return false;
                    }
                    throw;
                }
            }
            return false;
        }

        /// <summary>
        /// Adds the machine user.
        /// </summary>
        /// <param name="username">The username.</param>
        /// <param name="password">The password.</param>
        /// <param name="machineName">Name of the machine.</param>
        public static void AddMachineUser(String username, String password, String machineName)
        {
            // Returns early if the user already exists, so the call is idempotent and leaves the
            // existing password unchanged.
            if (DoesMachineUserExist(username, machineName))
            {
                return;
            }
            using (System.DirectoryServices.DirectoryEntry directoryEntry = new System.DirectoryServices.DirectoryEntry("WinNT://" + machineName + ",computer"))
            {
                using (System.DirectoryServices.DirectoryEntry userEntry = directoryEntry.Children.Add(username, "User"))
                {
                    //Set Userflags
                    // ADS_UF_PASSWD_CANT_CHANGE = 64
                    // ADS_UF_NORMAL_ACCOUNT = 512
                    // ADS_UF_DONT_EXPIRE_PASSWD  = 65536
                    int userFlags = userEntry.Properties["UserFlags"].Value != null ? (int)userEntry.Properties["UserFlags"].Value : 0;
                    // Adds 0x40 (cannot change password), 0x200 (normal account) and 0x10000
                    // (password never expires) to whatever flags were already set. For example, 0
                    // | 0x40 | 0x200 | 0x10000 gives 0x10240, which is 66112.
                    userFlags = userFlags | 0x40 | 0x200 | 0x10000;
                    userEntry.Properties["UserFlags"].Value = userFlags;

                    //Set Fullname
                    userEntry.Properties["FullName"].Value = username;

                    //Set Password & Commit Changes
                    userEntry.Invoke("SetPassword", new Object[] { password });
                    // The account must be committed before its Path can be added to a group.
                    userEntry.CommitChanges();

                    //Add Users Group to the User
                    using (System.DirectoryServices.DirectoryEntry groupEntry = directoryEntry.Children.Find(LocalUsersGroup, "Group"))
                    {
                        if (groupEntry != null)
                        {
                            // The new user joins the local "Users" group so that it can log on.
                            groupEntry.Invoke("Add", new Object[] { userEntry.Path });
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Adds the user to group.
        /// </summary>
        /// <param name="username">The username.</param>
        /// <param name="group">The group.</param>
        /// <param name="machineName">Name of the machine.</param>
        public static void AddUserToGroup(String username, String group, String machineName)
        {
            // Throws if the user is missing, because Find throws on an absent entry; the null
            // check below therefore only guards the group.
            using (System.DirectoryServices.DirectoryEntry directoryEntry = new System.DirectoryServices.DirectoryEntry("WinNT://" + machineName + ",computer"))
            {
                using (System.DirectoryServices.DirectoryEntry userEntry = directoryEntry.Children.Find(username, "User"))
                {
                    using (System.DirectoryServices.DirectoryEntry groupEntry = directoryEntry.Children.Find(group, "Group"))
                    {
                        if (groupEntry == null)
                        {
                            throw new InvalidOperationException(String.Format("Could not find user group [{0}].", group));
                        }
                        // Checks membership first so that adding a user who is already a member
                        // does not raise an error.
                        if ((bool)groupEntry.Invoke("IsMember", new Object[] { userEntry.Path }) == false)
                        {
                            groupEntry.Invoke("Add", new Object[] { userEntry.Path.ToString() });
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Updates the machine user's password.
        /// </summary>
        /// <param name="username">The username.</param>
        /// <param name="newPassword">The new password.</param>
        /// <param name="machineName">Name of the machine.</param>
        public static void UpdateMachineUserPassword(String username, String newPassword, String machineName)
        {
            // A missing user is created with the given password instead, so this call doubles as
            // an ensure-exists operation.
            if (!DoesMachineUserExist(username, machineName))
            {
                AddMachineUser(username, newPassword, machineName);
                return;
            }

            using (System.DirectoryServices.DirectoryEntry directoryEntry = new System.DirectoryServices.DirectoryEntry("WinNT://" + machineName + ",computer"))
            {
                using (System.DirectoryServices.DirectoryEntry userEntry = directoryEntry.Children.Find(username, "User"))
                {
                    // SetPassword takes effect at once and needs no CommitChanges.
                    userEntry.Invoke("SetPassword", new Object[] { newPassword });
                }
            }
        }

        /// <summary>
        /// Deletes the machine user.
        /// </summary>
        /// <param name="username">The username.</param>
        /// <param name="machineName">Name of the machine.</param>
        public static void DeleteMachineUser(String username, String machineName)
        {
            using (System.DirectoryServices.DirectoryEntry directoryEntry = new System.DirectoryServices.DirectoryEntry("WinNT://" + machineName + ",computer"))
            {
                using (System.DirectoryServices.DirectoryEntry userEntry = directoryEntry.Children.Find(username, "User"))
                {
                    // Removing the entry from Children deletes the account.
                    directoryEntry.Children.Remove(userEntry);
                    userEntry.CommitChanges();
                }
            }

        }

        /// <summary>
        /// Adds an Allow rule that inherits to subfolders and files. Existing rules are kept, and a
        /// matching rule for the same identity is merged rather than duplicated.
        /// </summary>
        public static void AssignAccessToFolder(String identity, string folderPath, System.Security.AccessControl.FileSystemRights rights)
        {
            //Validate
            if (!Directory.Exists(folderPath))
            {
                throw new ArgumentException(String.Format("No folder exist at path [{0}].  Cannot assign write permissions.", folderPath));
            }

            //Create folder access var and modify it with user new access rights
            DirectoryInfo folderInfo = new DirectoryInfo(folderPath);
            // The ACL is read, modified and written back; a concurrent change made between these
            // calls is overwritten.
            System.Security.AccessControl.DirectorySecurity dSecurity = folderInfo.GetAccessControl();
            dSecurity.AddAccessRule(new System.Security.AccessControl.FileSystemAccessRule(identity,
                              rights,
                              System.Security.AccessControl.InheritanceFlags.ContainerInherit | System.Security.AccessControl.InheritanceFlags.ObjectInherit,
                              System.Security.AccessControl.PropagationFlags.None,
                              System.Security.AccessControl.AccessControlType.Allow));

            //Save modified access right to folder
            folderInfo.SetAccessControl(dSecurity);

        }
        #endregion

        #region Environment Check

        #region Calculations
        /// <summary>
        /// Uses 1024-based units. For example, 8589934592 bytes / 1024 / 1024 / 1024 gives 8.
        /// </summary>
        private static double ConvertBytesToGigabytes(long bytes)
        {
            return ConvertBytesToMegabytes(bytes) / 1024;
        }

        /// <summary>
        /// Convert Bytes to Mega bytes.
        /// </summary>
        /// <param name="bytes">Number of Bytes</param>
        /// <returns> Megabytes equivalent of bytes. </returns>
        private static double ConvertBytesToMegabytes(long bytes)
        {
            // The division runs in float, which has about 7 significant digits, so very large byte
            // counts lose precision before widening to double.
            return (bytes / 1024f) / 1024f;
        }

        /// <summary>
        /// Round off the value to 2 decimal places.
        /// </summary>
        /// <param name="d">Value to be converted.</param>
        /// <returns></returns>
        private static double RoundOff(double d)
        {
            // Math.Round defaults to banker's rounding, so 2.345 becomes 2.34.
            return Math.Round(d, DECIMAL_PLACE);
        }

        #endregion

        /// <summary>
        /// Gets the device unique id.
        /// </summary>
        public static Guid GetDeviceUniqueId()
        {
            // Passing null for the server gives a local scope, so no credentials are used.
            System.Management.ManagementScope manScope = CreateManagementScope(null, null, null, WmiCimv2Path);
            manScope.Connect();
            System.Management.ObjectQuery query = new System.Management.ObjectQuery("SELECT UUID FROM Win32_ComputerSystemProduct");

            System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(manScope, query);
            foreach (System.Management.ManagementObject managementObject in searcher.Get())
            {
                // Only the first row is used. Guid.Parse throws if the firmware reports a UUID
                // that is not in GUID format.
                return Guid.Parse((string) (managementObject["UUID"]));
            }

            throw new InvalidOperationException("Machine does not have a UUID!");
        }

        /// <summary>
        /// Gets all roles and features installed on the windows operating system.
        /// </summary>
        /// <returns>List of roles and features on this machine</returns>
        public static List<string> GetWindowsRolesAndFeatures()
        {
            // Always returns an empty list.
            return new List<string>(0);
        }

        /// <summary>
        /// Gets the MAC Address with the most Upload/Download activity (NIC Card).
        /// </summary>
        /// <returns></returns>
        public static String GetMacAddressWithMostUsage()
        {
            //Get all of the mac addresses mapped to the total bytes sent and receive used by the machine
            System.Collections.Generic.Dictionary<string, long> macToTotalDataSentAndReceivedMap = new System.Collections.Generic.Dictionary<string, long>();
            foreach (System.Net.NetworkInformation.NetworkInterface currentNetworkInterface in System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces())
            {
                // Interfaces that share a MAC address, including ones that report none, overwrite
                // each other's entry, so the last one enumerated wins.
                string macAddress = currentNetworkInterface.GetPhysicalAddress().ToString();
                //Only add to mappings for nics that are actively used
                if (currentNetworkInterface.OperationalStatus == System.Net.NetworkInformation.OperationalStatus.Up)
                {
                    // Counters are cumulative since the adapter started, so the result favours the
                    // adapter with the most traffic since boot.
                    macToTotalDataSentAndReceivedMap[macAddress] = currentNetworkInterface.GetIPStatistics().BytesSent + currentNetworkInterface.GetIPStatistics().BytesReceived;
                }
            }

            //Get the mac address with highest value, which is computer with highest bytes uploaded and downloaded
            long currentLargest = -1;
            string currentMacAddress = null;
            foreach (var keyValuePair in macToTotalDataSentAndReceivedMap)
            {
                // Strict greater-than keeps the first adapter found on a tie. The -1 start lets an
                // adapter with zero traffic still win.
                if (keyValuePair.Value > currentLargest)
                {
                    currentMacAddress = keyValuePair.Key;
                    currentLargest = keyValuePair.Value;
                }
            }

            if (currentMacAddress == null)
            {
                Log.Warn("Machine does not have a NIC card up with a MAC address.");
            }

            // Returns null when no adapter is up; the warning above is the only signal of this.
            return currentMacAddress;
        }

        /// <summary>
        /// Reads the Motherboard serial number from WMI and returns it if found.
        /// </summary>
        /// <returns>Motherboard Serial #</returns>
        public static String GetMotherBoardSerialNumber()
        {
            String serialNumber = null;
            System.Management.ManagementClass mc = new System.Management.ManagementClass("Win32_BaseBoard");
            var instances = mc.GetInstances();

            foreach (System.Management.ManagementObject mo in instances)
            {
                Object currentSerialNumber = mo.Properties["SerialNumber"].Value;
                // Keeps the first non-null serial and ignores any later baseboards.
                if (serialNumber == null && currentSerialNumber != null)
                {
                    serialNumber = currentSerialNumber.ToString();
                }
            }

            return serialNumber;
        }

        /// <summary>
        /// Reads the chip process name from WMI.
        /// </summary>
        /// <returns>Retrieves the first chip process name on the WMI machine.</returns>
        public static String GetChipProcessName()
        {
            String result = null;
            System.Management.ManagementClass classInstance = new System.Management.ManagementClass("Win32_Processor");
            var instances = classInstance.GetInstances();

            foreach (System.Management.ManagementObject mo in instances)
            {
                Object current = mo.Properties["Name"].Value;
                if (result == null && current != null)
                {
                    result = current.ToString();
                }
            }

            return result;
        }

        /// <summary>
        /// Joins a string with separator.
        /// </summary>
        /// <param name="separator">The separator.</param>
        /// <param name="baseItem">The base item (This will append or insert)</param>
        /// <param name="firstItem">The first item (This will insert)</param>
        /// <returns></returns>
        public static String JoinWithSeparator(String baseItem, String firstItem, String separator = null)
        {
            // Null items become empty strings, and a null separator means no separator. For
            // example, ("8", "GB", " ") gives "8 GB".
            return String.Join(separator, baseItem, firstItem);
        }

        /// <summary>
        /// Gets the total physical memory.
        /// </summary>
        /// <returns>Returns WMI Total Physical Memory: Format [Decimal Bytes]</returns>
        public static double GetTotalPhysicalMemorySize()
        {
            System.Management.ObjectQuery wql = new System.Management.ObjectQuery("SELECT TotalPhysicalMemory FROM Win32_ComputerSystem");
            System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(wql);
            System.Management.ManagementObjectCollection results = searcher.Get();
            foreach (System.Management.ManagementObject result in results)
            {
                // Despite the method name's unit wording, the value is converted to gigabytes
                // here. Only the first row is used.
                return ConvertBytesToGigabytes(Convert.ToInt64(result["TotalPhysicalMemory"]));
            }
            // Returns 0 when WMI returns no rows.
            return 0;
        }

        /// <summary>
        /// Gets the total physical memory.
        /// </summary>
        /// <returns>Returns WMI Total Physical Memory: Format [GB]</returns>
        public static String GetTotalPhysicalMemory()
        {
            // For example, 17179869184 bytes gives "16 GB". ToString uses the current culture's
            // decimal separator.
            return JoinWithSeparator(RoundOff(GetTotalPhysicalMemorySize()).ToString(), MEMORY_SIZE_TEXT, SPACE_SEPARATOR);
        }

        public static String GetTotalDiskSpace()
        {
            // When the registry value is missing or is not a string, the path is null and the size
            // reported is "0 GB".
            _dalveRioPath = _operatingSystemUtility.DalveRioRegistryKeyValue("DalveRioPath") as string;

            return JoinWithSeparator(RoundOff(GetDriveTotalSize(_dalveRioPath)).ToString(), MEMORY_SIZE_TEXT, SPACE_SEPARATOR);
        }

        public static String GetAvailableDiskSpace()
        {
            _dalveRioPath = _operatingSystemUtility.DalveRioRegistryKeyValue("DalveRioPath") as string;
            return JoinWithSeparator(RoundOff(GetDriveAvailableFreeSpace(_dalveRioPath)).ToString(), MEMORY_SIZE_TEXT, SPACE_SEPARATOR);
        }

        public static double GetDriveTotalSize(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return 0;
            }

            // Only drives that are ready are matched on their root, whatever its case. If none
            // matches, the size is 0.
            var drive = DriveInfo.GetDrives().Where(d => d.IsReady).
                FirstOrDefault(d =>
                       string.Equals(d.RootDirectory.FullName,
                       Directory.GetDirectoryRoot(path), StringComparison.OrdinalIgnoreCase));
            return drive == null ? 0 : ConvertBytesToGigabytes(drive.TotalSize);
        }

        public static double GetDriveAvailableFreeSpace(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return 0;
            }

            // Available free space respects the caller's disk quota, so it can be less than the
            // drive's total free space.
            var drive = DriveInfo.GetDrives().Where(d => d.IsReady).FirstOrDefault(d =>
                                     string.Equals(d.RootDirectory.FullName,
                                     Directory.GetDirectoryRoot(path), StringComparison.OrdinalIgnoreCase));
            return drive == null ? 0 : ConvertBytesToGigabytes(drive.AvailableFreeSpace);
        }

        /// <summary>
        /// Gets the chip process identifier.
        /// </summary>
        /// <returns>Retrieves the first chip process identifier on the WMI machine.</returns>
        public static String GetChipProcessIdentifier()
        {
            String result = null;
            System.Management.ManagementClass processIDClass = new System.Management.ManagementClass("Win32_Processor");
            var instances = processIDClass.GetInstances();

            foreach (System.Management.ManagementObject mo in instances)
            {
                Object current = mo.Properties["ProcessorId"].Value;
                if (result == null && current != null)
                {
                    result = current.ToString();
                }
            }

            return result;
        }

        public static string GetDeviceHardware()
        {
            var winQuery = new System.Management.ObjectQuery("SELECT Manufacturer, Model, SystemType FROM Win32_ComputerSystem");
            var searcher = new System.Management.ManagementObjectSearcher(winQuery);

            foreach (System.Management.ManagementObject result in searcher.Get())
            {
                string deviceHardware = "";

                // ToString on a null WMI property throws, so a missing Manufacturer, Model or
                // SystemType raises an exception.
                string manufacturer = result["Manufacturer"].ToString();
                if (!string.IsNullOrEmpty(manufacturer))
                {
                    deviceHardware += manufacturer;
                }

                string model = result["Model"].ToString();
                if (!string.IsNullOrEmpty(model))
                {
                    if (!string.IsNullOrEmpty(manufacturer))
                    {
                        // A space is added only between parts that are present. For example,
                        // "Acme" plus an empty model plus "x64-based PC" gives "Acme x64-based
                        // PC".
                        deviceHardware += " ";
                    }
                    deviceHardware += model;
                }

                string systemType = result["SystemType"].ToString();
                if (!string.IsNullOrEmpty(systemType))
                {
                    if (!string.IsNullOrEmpty(manufacturer) || !string.IsNullOrEmpty(model))
                    {
                        deviceHardware += " ";
                    }
                    deviceHardware += systemType;
                }

                // Only the first Win32_ComputerSystem row is used, and null is returned when all
                // three parts are empty.
                return string.IsNullOrEmpty(deviceHardware) ? null : deviceHardware;
            }

            return null;
        }
        #endregion
    }
}
