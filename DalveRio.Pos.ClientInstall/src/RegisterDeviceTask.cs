/*
 * Registers this device with the profile configuration service. ProcessTask first checks for a
 * device with no stored unique ID but a recorded previous version; for some such versions it
 * deletes an older hardware-based registration through the same client. It then picks a profile
 * type from the profile settings, makes sure a device ID exists on the connect manager, and builds
 * the request with RegistrationHelper. RegistrationHelper reads the device ID back from the
 * connect manager, so the ID must be set before it is called. Registration errors, a null response
 * and exceptions all mark the task as failed and not allowed to continue.
 */
using DalveRio.Pos.Terminal.ServiceChannels;
using DalveRio.Pos.Terminal.ServiceChannels.Csi.Clients;
using DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos;
using DalveRio.Pos.Utilities;
using DalveRio.Pos.Utilities.Configuration;
using DalveRio.TWS.ConnectManagement;
using Newtonsoft.Json;
using System;
using WindowsEnvironmentTool = DalveRio.Pos.Utilities.WindowsEnvironmentTool;

namespace DalveRio.Pos.ClientInstall
{
    public class RegisterDeviceTask : TaskItem
    {
        private readonly IProfileIniFileParser _profileIniParser;
        private readonly IOperatingSystemUtility _operatingSystemUtility;
        private readonly IClientConnectManager _connectManager;
        private readonly IProfileConfigurationClient _profileConfigurationClient;

        public RegisterDeviceTask(IProfileIniFileParser profileIniParser, IOperatingSystemUtility operatingSystemUtility, IClientConnectManager connectManager, IProfileConfigurationClient profileConfigurationClient)
        {
            _profileIniParser = profileIniParser;
            _operatingSystemUtility = operatingSystemUtility;
            _connectManager = connectManager;
            _profileConfigurationClient = profileConfigurationClient;
        }

        public override string TaskName => "Register device";

        public override int MaximumProgressValue => 4;

        public override void ProcessTask()
        {
            CurrentProgressValue = 0;
            CallOnProgressChange();

            var deviceUniqueId = _connectManager.GetDeviceUniqueId();
            var previousVersion = _connectManager.PreviousVersion;

            // Cleanup applies only when no device ID is stored and a previous version is recorded;
            // an empty or null previous version skips it.
            if (!deviceUniqueId.HasValue && !string.IsNullOrEmpty(previousVersion))
            {
                Log.Info("Attempting clean up previous DalveRio registration of device UUID.");
                // Version.Parse throws on a malformed string, and this runs outside any try block
                // here, so such a value ends ProcessTask with that exception.
                var versionCleanUpStart = Version.Parse(previousVersion);
                var versionCleanUpEnd = new Version("4.5.2.6467");
                var versionCleanUpEndAfter = new Version("4.5.2.6496");
                var versionCleanUpEndAfterAfter = new Version("4.5.3.60");
                if (!(versionCleanUpStart.CompareTo(versionCleanUpEnd) < 0 || versionCleanUpStart.CompareTo(versionCleanUpEndAfter) > 0) || versionCleanUpStart.CompareTo(versionCleanUpEndAfterAfter) == 0)
                {
                    var oldId = WindowsEnvironmentTool.GetDeviceUniqueId();
                    Log.Info($"Removing old device ID [{oldId}] based on hardware UUID and calling API to remove duplicate device entry from backend.");
                    try
                    {
                        // A failed delete is only logged, so registration still goes ahead.
                        _profileConfigurationClient.DeleteRegistration(oldId);
                    }
                    catch (System.Exception e)
                    {
                        Log.Error($"Failed to remove old device ID [{oldId}] at this time.", e);
                    }
                }
                else
                {
                    Log.Info("Nothing to clean up from previus usage of devices UUID.");
                }
            }

            Log.Info($"Registering device to POS server [{_connectManager.Server}].");
            try
            {
                var profileType = ProfileType.Pos;
                var isInterfaceProfile = false;
                // bool.TryParse accepts only true or false, in any letter case. A missing or other
                // value fails the parse, so the type stays Pos unless the profile is RCP, and an
                // interface install takes precedence over RCP.
                if (bool.TryParse(_profileIniParser.GetValue("SETTINGS", "WIN_Install_Interface"), out isInterfaceProfile) && isInterfaceProfile)
                {
                    profileType = ProfileType.Gateway;
                }
                else if (_profileIniParser.ProfileSetupType == ProfileType.RCP)
                    profileType = ProfileType.RCP;

                // Must run before the request is built, since CreateDeviceRegistrationRequest
                // reads the ID from the connect manager; the local deviceUniqueId is not refreshed
                // and still holds no value.
                if (!deviceUniqueId.HasValue)
                    _connectManager.SetDeviceUniqueId(Guid.NewGuid());

                var request = RegistrationHelper.CreateDeviceRegistrationRequest(_profileIniParser.ProfileId, profileType, _operatingSystemUtility, _connectManager);
                Log.Info("Registering device with data:\n" + JsonConvert.SerializeObject(request));
                var response = _profileConfigurationClient.RegisterDevice(request);


                if (response != null)
                {
                    // A null ErrorStatus or an ErrorNumber of 0 counts as success.
                    if (response.ErrorStatus != null && response.ErrorStatus.ErrorNumber != 0)
                    {
                        Log.Error($"Failed to register device.  Response error number [{response.ErrorStatus.ErrorNumber}], message [{response.ErrorStatus.Message}]");
                        ErrorMessage = response.ErrorStatus.Message;
                        AllowContinue = IsSuccess = false;
                    }
                    else
                    {
                        Log.Info($"Successufully registered device.  Device ID [{response.DeviceId}]");
                    }
                }
                else
                {
                    Log.Error("No response from registration request.  Unable to register and setup device.");
                    AllowContinue = IsSuccess = false;
                }
            }
            catch (Exception e)
            {
                Log.Error("Unexpected exception while registering device.", e);
                AllowContinue = IsSuccess = false;
            }
        }
    }

    public static class RegistrationHelper
    {
        /// <summary>
        /// Builds the registration payload from the connect manager's stored ID, version and
        /// credential, plus operating system and hardware details read at call time.
        /// </summary>
        public static RegisterDeviceRequestDto CreateDeviceRegistrationRequest(int profileId, ProfileType deviceType, IOperatingSystemUtility operatingSystemUtility, IClientConnectManager connectManager)
        {
            var request = new RegisterDeviceRequestDto();

            request.Uuid = connectManager.GetDeviceUniqueId();
            request.IpAddress = operatingSystemUtility.GetDeviceIPv4Address();
            request.OperatingSystemVersion = Environment.OSVersion.Version.ToString();
            request.ProfileId = profileId;
            request.OperatingSystemProductName = operatingSystemUtility.OperatingSystemProductName;
            request.OperatingSystemServicePack = Environment.OSVersion.ServicePack;
            // A plain cast by underlying value, so ProfileType and SoftwareManagementInterfacesDto
            // must keep matching numbers for each type.
            request.DeviceType = (SoftwareManagementInterfacesDto)deviceType;
            request.ProcessorChipName = WindowsEnvironmentTool.GetChipProcessName();

            var motherboardSerialNumber = WindowsEnvironmentTool.GetMotherBoardSerialNumber();
            // When the motherboard serial is null, empty or whitespace, the processor identifier
            // is sent in its place.
            if (string.IsNullOrWhiteSpace(motherboardSerialNumber))
                motherboardSerialNumber = WindowsEnvironmentTool.GetChipProcessIdentifier();

            request.MotherboardSerialNumber = motherboardSerialNumber;
            request.MacAddress = WindowsEnvironmentTool.GetMacAddressWithMostUsage();
            request.DeviceHardware = WindowsEnvironmentTool.GetDeviceHardware();
            request.TwsUsername = connectManager.CredentialA;
            request.Version = connectManager.CurrentVersion;
            // Local time, not UTC.
            request.CurrentClockTime = DateTime.Now;
            request.TotalPhysicalMemory = WindowsEnvironmentTool.GetTotalPhysicalMemory();
            request.TotalDiskSpace = WindowsEnvironmentTool.GetTotalDiskSpace();
            request.AvailableDiskSpace = WindowsEnvironmentTool.GetAvailableDiskSpace();

            return request;
        }
    }
}
