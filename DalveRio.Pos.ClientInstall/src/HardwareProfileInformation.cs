/*
 * Builds a one-time snapshot of a POS device as a serializable object. The injected constructor
 * reads WMI, drive info, the OS environment, the connect manager, the profile ini and BIOS
 * registry values, and stores each in a public property. Static helpers find a ready drive by its
 * root directory and convert byte counts into megabytes or gigabytes. The ini and registry readers
 * rely on the two fields, so those fields are assigned before any helper runs.
 */
using System;
using System.IO;
using System.Linq;
using System.Management;
using DalveRio.Pos.Utilities;
using DalveRio.Pos.Utilities.Configuration;
using DalveRio.TWS.ConnectManagement;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace DalveRio.Pos.ClientInstall
{
  /// <summary>
  /// A snapshot of the device's hardware, OS, connect settings and profile ini values. The
  /// DeviceType enum serializes as its name.
  /// </summary>
  public class HardwareProfileInformation
  {
    /// <summary>
    /// Used for the BIOS registry reads and the DalveRio drive lookup. It stays null when the
    /// parameterless constructor is used.
    /// </summary>
    private readonly IOperatingSystemUtility _operatingSystemUtility;
    /// <summary>
    /// Supplies the profile id, the interface-server flag and every Terminal Devices value.
    /// </summary>
    private readonly IProfileIniFileParser _profileIniParser;

    /// <summary>
    /// The parameterless constructor leaves every field unset, which suits deserialization. Its
    /// private helpers would fail without the injected dependencies.
    /// </summary>
    public HardwareProfileInformation()
    {
      
    }

    /// <summary>
    /// Every property is filled here in one pass, so the object reflects the device at construction
    /// time and is not refreshed later.
    /// </summary>
    public HardwareProfileInformation(ConnectManager connectManager, IOperatingSystemUtility operatingSystemUtility, IProfileIniFileParser profileIniParser)
    {
      // Both fields must be set before the helper calls below, because GetDalveRioDriveSizeInfo,
      // GetDeviceType and the two Read methods read them.
      _operatingSystemUtility = operatingSystemUtility;
      _profileIniParser = profileIniParser;

      DeviceHardware = WindowsEnvironmentTool.GetDeviceHardware();
      // This is null when no ready drive has a top-level Image folder.
      ImageDrive = GetImageDriveSizeInfo();
      // This reads the DalveRioPath registry value through the field assigned above.
      DalveRioDrive = GetDalveRioDriveSizeInfo();
      // The parameter is used directly here. It is the same object stored in
      // _operatingSystemUtility.
      IpAddress = operatingSystemUtility.GetDeviceIPv4Address();
      MacAddress = WindowsEnvironmentTool.GetMacAddressWithMostUsage();
      MotherboardSerialNumber = WindowsEnvironmentTool.GetMotherBoardSerialNumber();
      OperatingSystemProductName = operatingSystemUtility.OperatingSystemProductName;
      OperatingSystemServicePack = Environment.OSVersion.ServicePack;
      OperatingSystemVersion = Environment.OSVersion.Version.ToString();
      ProcessorChipName = WindowsEnvironmentTool.GetChipProcessName();
      ProcessorChipIdentifier = WindowsEnvironmentTool.GetChipProcessIdentifier();
      // The value is in megabytes. For example, a machine reporting 17179869184 bytes stores
      // 16384.
      TotalSystemMemory = GetTotalSystemMemory();
      DeviceType = GetDeviceType();
      ProfileId = profileIniParser.ProfileId;
      // The TWS user name comes from the connect manager's CredentialA value.
      TwsUsername = connectManager.CredentialA;
      Version = connectManager.CurrentVersion;
      PreviousVersion = connectManager.PreviousVersion;
      CdnUrl = connectManager.CdnUrl;
      StoreId = connectManager.StoreId;
      WebServerUrl = connectManager.Server;
      PlatformContextId = connectManager.PlatformContextId;
      Customer = connectManager.Customer;
      Enterprise = connectManager.Enterprise;
      Division = connectManager.Division;
      DivisionId = connectManager.DivisionId;
      EnterpriseId = connectManager.EnterpriseId;
      Store = connectManager.Store;
      // The unique id is stored as text so it serializes as a plain string.
      DeviceId = connectManager.GetDeviceUniqueId().ToString();
      LastConfigurationLoadTime = connectManager.LastConfigurationLoadTime;
      LastUpgradeUtcDateTime = connectManager.LastUpgradeUtcDateTime;
      PlatformTentantId = connectManager.TenantId;

      // The ini and registry reads are independent of each other. Their order only affects which
      // properties are set first.
      ReadProfileIniDeviceInfo();
      ReadRegistryHardwareInfo();

      // Read last, so it marks when collection finished rather than when it started.
      CurrentClockTime = DateTime.Now;
    }

    private void ReadProfileIniDeviceInfo()
    {
      // Every device value is read from the Terminal Devices section and kept as a raw string.
      // Even CashDrawerCount is not parsed or checked here.
      ExternalCardReaderType = _profileIniParser.GetValue("Terminal Devices", "ExternalCardReaderType");
      ReceiptPrinterType = _profileIniParser.GetValue("Terminal Devices", "ReceiptPrinterType");
      ReceiptPrinterPort = _profileIniParser.GetValue("Terminal Devices", "ReceiptPrinterPort");
      MsrComPort = _profileIniParser.GetValue("Terminal Devices", "MsrComPort");
      BarGun1 = _profileIniParser.GetValue("Terminal Devices", "BarGun1");
      CoinDispenserPort = _profileIniParser.GetValue("Terminal Devices", "CoinDispenserPort");
      CoinDispenserPort2 = _profileIniParser.GetValue("Terminal Devices", "CoinDispenserPort2");
      ScannerPort = _profileIniParser.GetValue("Terminal Devices", "ScannerPort");
      CustomerDisplayPort = _profileIniParser.GetValue("Terminal Devices", "CustomerDisplayPort");
      CashDrawerCount = _profileIniParser.GetValue("Terminal Devices", "CashDrawerCount");
      CashDrawerPort = _profileIniParser.GetValue("Terminal Devices", "CashDrawerPort");
      ScalePort = _profileIniParser.GetValue("Terminal Devices", "ScalePort");
    }

    private void ReadRegistryHardwareInfo()
    {
      // All sixteen values come from the same BIOS key. Each call has its own try/catch, so a
      // missing name empties only that one property.
      BiosMajorRelease = GetRegistryHardwarePropertyValue(@"\DESCRIPTION\System\BIOS", "BiosMajorRelease");
      BiosMinorRelease = GetRegistryHardwarePropertyValue(@"\DESCRIPTION\System\BIOS", "BiosMinorRelease");
      ECFirmwareMajorRelease = GetRegistryHardwarePropertyValue(@"\DESCRIPTION\System\BIOS", "ECFirmwareMajorRelease");
      ECFirmwareMinorRelease = GetRegistryHardwarePropertyValue(@"\DESCRIPTION\System\BIOS", "ECFirmwareMinorRelease");
      BaseBoardManufacturer = GetRegistryHardwarePropertyValue(@"\DESCRIPTION\System\BIOS", "BaseBoardManufacturer");
      BaseBoardProduct = GetRegistryHardwarePropertyValue(@"\DESCRIPTION\System\BIOS", "BaseBoardProduct");
      BaseBoardVersion = GetRegistryHardwarePropertyValue(@"\DESCRIPTION\System\BIOS", "BaseBoardVersion");
      BIOSReleaseDate = GetRegistryHardwarePropertyValue(@"\DESCRIPTION\System\BIOS", "BIOSReleaseDate");
      BIOSVendor = GetRegistryHardwarePropertyValue(@"\DESCRIPTION\System\BIOS", "BIOSVendor");
      BIOSVersion = GetRegistryHardwarePropertyValue(@"\DESCRIPTION\System\BIOS", "BIOSVersion");
      SystemFamily = GetRegistryHardwarePropertyValue(@"\DESCRIPTION\System\BIOS", "SystemFamily");
      SystemManufacturer = GetRegistryHardwarePropertyValue(@"\DESCRIPTION\System\BIOS", "SystemManufacturer");
      SystemProductName = GetRegistryHardwarePropertyValue(@"\DESCRIPTION\System\BIOS", "SystemProductName");
      SystemSKU = GetRegistryHardwarePropertyValue(@"\DESCRIPTION\System\BIOS", "SystemSKU");
      SystemVersion = GetRegistryHardwarePropertyValue(@"\DESCRIPTION\System\BIOS", "SystemVersion");
      SystemBIOSVersion = GetRegistryHardwarePropertyValue(@"\DESCRIPTION\System\BIOS", "SystemBIOSVersion");
    }

    /// <summary>
    /// Missing values and read errors both become an empty string, so one unreadable BIOS value
    /// never aborts the profile.
    /// </summary>
    private string GetRegistryHardwarePropertyValue(string keyPath, string name)
    {
      try
      {
        // ToString turns a non-string registry value, such as a number, into its text form.
        var value = _operatingSystemUtility.GetHardwareRegistryKeyValue(keyPath, name);
        return value == null ? string.Empty : value.ToString();
      }
      catch (Exception)
      {
        return string.Empty;
      }
    }

    /// <summary>
    /// The default is PosTerminal. Only an ini value that parses as true changes it to
    /// InterfaceServer.
    /// </summary>
    private SoftwareManagementInterfaces GetDeviceType()
    {
      var type = SoftwareManagementInterfaces.PosTerminal;

      // bool.TryParse ignores case and surrounding whitespace, so "TRUE" or " true " selects
      // InterfaceServer. Values such as "1" or "yes" fail to parse and keep PosTerminal.
      if (bool.TryParse(_profileIniParser.GetValue("SETTINGS", "WIN_Install_Interface"), out var isInterfaceServer) && isInterfaceServer)
      {
        type = SoftwareManagementInterfaces.InterfaceServer;
      }

      return type;
    }

    private DriveSizeInfo GetImageDriveSizeInfo()
    {
      // Ready drives are searched in the order DriveInfo lists them. The first root found, such as
      // D:\, feeds both size helpers.
      var imageDrive = FindDriveWithRootDirectory("Image");
      if(!string.IsNullOrEmpty(imageDrive))
        return new DriveSizeInfo
               {
                 AvailableFreeSpace = GetDriveAvailableFreeSpace(imageDrive),
                 TotalSize = GetDriveTotalSize(imageDrive)
               };

      return null;
    }

    /// <summary>
    /// Returns megabytes. For example, 8589934592 bytes gives 8192. If the WMI query returns no
    /// rows, Convert.ToInt64(null) gives 0.
    /// </summary>
    public static double GetTotalSystemMemory()
    {
      // GetTotalPhysicalMemory returns the byte count as text, and Convert.ToInt64 parses it back
      // into a number before the conversion.
      return ConvertBytesToMegabytes(Convert.ToInt64(GetTotalPhysicalMemory()));
    }

    private static double ConvertBytesToGigabytes(long bytes)
    {
      // Gigabytes are megabytes divided by 1024. For example, 536870912000 bytes gives 500.
      return (ConvertBytesToMegabytes(bytes) / 1024);
    }

    private static double ConvertBytesToMegabytes(long bytes)
    {
      // The float cast keeps only about 7 significant digits, so large byte counts lose precision
      // before the division.
      return ((float)bytes / 1024 / 1024);
    }

    private static string GetTotalPhysicalMemory()
    {
      // Win32_ComputerSystem describes the whole machine, so its TotalPhysicalMemory is the
      // installed RAM in bytes.
      var winQuery = new ObjectQuery("SELECT TotalPhysicalMemory FROM Win32_ComputerSystem");
      var searcher = new ManagementObjectSearcher(winQuery);
      var collection = searcher.Get();
      // The method returns on the first row, so only that row's value is ever used.
      foreach (var item in collection)
        return item["TotalPhysicalMemory"].ToString();

      // This is reached only when the query yields no rows.
      return null;
    }

    /// <summary>
    /// Sizes are in gigabytes. An empty path returns 0. The drive is matched by its root directory,
    /// such as C:\.
    /// </summary>
    public static double GetDriveTotalSize(string path)
    {
      if (string.IsNullOrEmpty(path))
        return 0;
      
      // Drives that are not ready are filtered out, because reading their size properties would
      // throw. Directory.GetDirectoryRoot reduces a path such as C:\DalveRio\bin to C:\, and the
      // case-insensitive compare lets c:\ match.
      var allDrives = DriveInfo.GetDrives().Where(d => d.IsReady);
      // FirstOrDefault gives null when the drive isn't ready, and the size is then 0.
      var foundDrive = allDrives.FirstOrDefault(d => string.Equals(d.RootDirectory.FullName, Directory.GetDirectoryRoot(path), StringComparison.OrdinalIgnoreCase));
      return foundDrive == null ? 0 : ConvertBytesToGigabytes(foundDrive.TotalSize);
    }

    /// <summary>
    /// The drive is found the same way as in GetDriveTotalSize, but the free space is read instead.
    /// AvailableFreeSpace is per user and can be lower than the drive's total free space when
    /// quotas apply.
    /// </summary>
    public static double GetDriveAvailableFreeSpace(string path)
    {
      // A null or empty path returns 0 without touching any drive.
      if (string.IsNullOrEmpty(path))
        return 0;

      var allDrives = DriveInfo.GetDrives().Where(d => d.IsReady);
      var foundDrive = allDrives.FirstOrDefault(d => string.Equals(d.RootDirectory.FullName, Directory.GetDirectoryRoot(path), StringComparison.OrdinalIgnoreCase));
      return foundDrive == null ? 0 : ConvertBytesToGigabytes(foundDrive.AvailableFreeSpace);
    }

    /// <summary>
    /// Returns the root of the first ready drive that has the named folder at top level, or an
    /// empty string when there is none.
    /// </summary>
    public static string FindDriveWithRootDirectory(string directory)
    {
      // GetDrives lists every drive, including removable and network drives. Only ready ones are
      // searched below.
      var searchDrives = DriveInfo.GetDrives();
      var foundDrivePath = string.Empty;
      foreach (var drive in searchDrives)
      {
        // Skipping drives that are not ready avoids listing an empty card reader or optical drive.
        if (drive.IsReady)
        {
          // The name is used as a search pattern, so wildcard characters in it would match other
          // folders.
          var dirs = Directory.GetDirectories(drive.RootDirectory.FullName, directory, SearchOption.TopDirectoryOnly);
          if (dirs.Length > 0)
          {
            foundDrivePath = drive.RootDirectory.FullName;
            // The loop stops at the first match. If both C: and D: have an Image folder, C:\ is
            // returned when it is listed first.
            break;
          }
        }
      }

      // The root keeps its trailing separator, as in D:\, which GetDirectoryRoot in the size
      // helpers accepts.
      return foundDrivePath;
    }

    /// <summary>
    /// Unlike ImageDrive this is never null. A missing DalveRioPath value yields zero sizes.
    /// </summary>
    private DriveSizeInfo GetDalveRioDriveSizeInfo()
    {
      var info = new DriveSizeInfo();
      // The "as string" cast gives null when the registry value is missing or not a string, and
      // the helper then returns 0. The registry value is read separately for each size.
      info.AvailableFreeSpace = GetDriveAvailableFreeSpace(_operatingSystemUtility.DalveRioRegistryKeyValue("DalveRioPath") as string);
      info.TotalSize = GetDriveTotalSize(_operatingSystemUtility.DalveRioRegistryKeyValue("DalveRioPath") as string);
      return info;
    }

    public string IpAddress { get; set; }
    [JsonConverter(typeof(StringEnumConverter))]
    public SoftwareManagementInterfaces DeviceType { get; set; }
    public string OperatingSystemVersion { get; set; }
    public string OperatingSystemProductName { get; set; }
    public string OperatingSystemServicePack { get; set; }
    public string ProcessorChipName { get; set; }
    public string ProcessorChipIdentifier { get; set; }
    public string MotherboardSerialNumber { get; set; }
    public string MacAddress { get; set; }
    public string DeviceHardware { get; set; }
    public string Version { get; set; }
    /// <summary>
    /// This is the profile number parsed by the ini parser. It is 0 after deserialization if the
    /// number is absent.
    /// </summary>
    public int ProfileId { get; set; }
    public string TwsUsername { get; set; }
    /// <summary>
    /// This is local time, unlike LastUpgradeUtcDateTime, which is UTC.
    /// </summary>
    public DateTime CurrentClockTime { get; set; }
    /// <summary>
    /// Megabytes, from GetTotalSystemMemory.
    /// </summary>
    public double TotalSystemMemory { get; set; } 
    /// <summary>
    /// Sizes are in gigabytes and are zero when the DalveRioPath drive isn't found.
    /// </summary>
    public DriveSizeInfo DalveRioDrive { get; set; }
    /// <summary>
    /// This is null when no Image folder exists, so readers must check for null before using it.
    /// </summary>
    public DriveSizeInfo ImageDrive { get; set; }
    public string PreviousVersion { get; set; }
    public string WebServerUrl { get; set; }
    public string CdnUrl { get; set; }
    public string Customer { get; set; }
    public string Enterprise { get; set; }
    public int EnterpriseId { get; set; }
    public string Division { get; set; }
    public int DivisionId { get; set; }
    public string Store { get; set; }
    public int StoreId { get; set; }
    public string PlatformContextId { get; set; }
    public string PlatformTentantId { get; set; }
    public string DeviceId { get; set; }
    public DateTime LastConfigurationLoadTime { get; set; }
    /// <summary>
    /// Nullable, unlike LastConfigurationLoadTime, so a device without a recorded upgrade can
    /// serialize as null.
    /// </summary>
    public DateTime? LastUpgradeUtcDateTime { get; set; }
    
    public string ExternalCardReaderType { get; set; }
    public string ReceiptPrinterType { get; set; }
    public string ReceiptPrinterPort { get; set; }
    public string MsrComPort { get; set; }
    public string BarGun1 { get; set; }
    public string CoinDispenserPort { get; set; }
    public string CoinDispenserPort2 { get; set; }
    public string ScannerPort { get; set; }
    public string CustomerDisplayPort { get; set; }
    /// <summary>
    /// The count is kept as the ini's text, so an empty or non-numeric value passes through
    /// unchanged.
    /// </summary>
    public string CashDrawerCount { get; set; }
    public string CashDrawerPort { get; set; }
    public string ScalePort { get; set; }

    /// <summary>
    /// The BIOS and firmware values from here down are empty strings, not null, whenever the
    /// registry read fails.
    /// </summary>
    public string BiosMajorRelease { get; set; }
    public string BiosMinorRelease { get; set; }
    public string ECFirmwareMajorRelease { get; set; }
    public string ECFirmwareMinorRelease { get; set; }

    public string BaseBoardManufacturer { get; set; }
    public string BaseBoardProduct { get; set; }
    public string BaseBoardVersion { get; set; }
    public string BIOSReleaseDate { get; set; }
    public string BIOSVendor { get; set; }
    public string BIOSVersion { get; set; }
    public string SystemFamily { get; set; }
    public string SystemManufacturer { get; set; }
    public string SystemProductName { get; set; }
    public string SystemSKU { get; set; }
    public string SystemVersion { get; set; }
    public string SystemBIOSVersion { get; set; }
  }

  /// <summary>
  /// Holds a drive's size and free space in gigabytes, as produced by ConvertBytesToGigabytes. Both
  /// values default to 0, which is also what a missing or unready drive yields.
  /// </summary>
  public class DriveSizeInfo
  {
    public double TotalSize { get; set; }
    public double AvailableFreeSpace { get; set; }
  }
}
