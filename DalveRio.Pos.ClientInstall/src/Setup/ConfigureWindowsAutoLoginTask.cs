/*
 * Manages Windows auto-logon from the profile's SETTINGS section. For non-domain accounts it
 * creates a local user, sets its password and adds it to the optional profile group and to
 * Administrators. It then writes the Winlogon user name, password and auto-logon values in the
 * registry view that matches the OS bitness. When auto-logon is off, those three values are
 * blanked instead. Changing the auto-logon user sets SetupState.RequiresReboot. Any exception is
 * turned into ErrorMessage with IsSuccess set to false.
 */
using System;
using log4net;
using Microsoft.Win32;
using DalveRio.Pos.Utilities;
using DalveRio.Pos.Utilities.Configuration;

namespace DalveRio.Pos.ClientInstall.Setup
{
    public class ConfigureWindowsAutoLoginTask : TaskItem
    {
        /// <summary>
        /// This is a relative path handed to the software-key registry helpers. The 32-bit and
        /// 64-bit helpers receive the same path.
        /// </summary>
        private const string WinLogonRegKey = "Microsoft\\Windows NT\\CurrentVersion\\Winlogon";
        private const string DefaultUserNameValue = "DefaultUserName";
        private const string DefaultPasswordValue = "DefaultPassword";
        private const string AutoAdminLogonValue = "AutoAdminLogon";

        private readonly IProfileIniFileParser _profileParser;
        private readonly IOperatingSystemUtility _operatingSystemUtility;

        public ConfigureWindowsAutoLoginTask(IProfileIniFileParser profileParser, IOperatingSystemUtility operatingSystemUtility)
        {
            _profileParser = profileParser;
            _operatingSystemUtility = operatingSystemUtility;
        }

        public override string TaskName => "Create Windows local user";

        public override int MaximumProgressValue => 6;

        public override void ProcessTask()
        {
            CurrentProgressValue = 0;
            CallOnProgressChange();

            bool manageAutoLogin;
            // A missing entry defaults to "True". Text that bool.TryParse rejects, such as "yes"
            // or "0", is also treated as true. Management is skipped only for a case-insensitive
            // "false".
            if (!bool.TryParse(_profileParser.GetValue("SETTINGS", "EnableAutoLoginManagement", "True"), out manageAutoLogin))
            {
                manageAutoLogin = true;
            }

            if (!manageAutoLogin)
            {
                Log.Info(string.Format("Profile key [{0}] is set to false so auto logon is not managed by product.  Skipping task [{1}]", "EnableAutoLoginManagement", TaskName));
                IsSuccess = true;
                return;
            }

            var username = _profileParser.GetValue("SETTINGS", "UserAccount");
            // The profile password is decrypted for the UserAccount entry. If that entry is empty,
            // both the name and the password come from the plain UserName/Password pair. Swapping
            // both keeps the password matched to its account.
            var password = _profileParser.DecryptProfileLoginPassword();
            var group = _profileParser.GetValue("SETTINGS", "Group");

            if (string.IsNullOrEmpty(username))
            {
                username = _profileParser.GetValue("SETTINGS", "UserName");
                password = _profileParser.GetValue("SETTINGS", "Password");
            }

            try
            {
                // Only the exact string "1" turns auto-logon on. The same raw setting is written
                // to AutoAdminLogon further down, so in this branch that value is always "1".
                var autoLogon = _profileParser.GetValue("SETTINGS", "AutoLogon") == "1";
                if (autoLogon)
                {
                    Log.Info("Configuration device for auto login.");
                    // This path returns without changing IsSuccess or the registry, and it sends
                    // only one extra progress notification.
                    if (string.IsNullOrEmpty(username))
                    {
                        Log.Warn("Cannot create Windows user account because the provided username is empty.  Check profile settings and ensure an account is defined.");
                        CallOnProgressChange();
                        return;
                    }

                    // A name that contains a backslash or an @ counts as a domain account. For
                    // such a name, account creation and group changes are skipped, but the
                    // auto-logon values are still written for it.
                    if (!IsDomainUserName(username))
                    {
                        Log.Info(string.Format("Creating Windows local user account [{0}].", username));
                        WindowsEnvironmentTool.AddMachineUser(username, password, Environment.MachineName);

                        CallOnProgressChange();

                        if (!string.IsNullOrEmpty(group))
                        {
                            Log.Info(string.Format("Assigning user [{0}] to Windows local group [{1}].", username, group));
                            WindowsEnvironmentTool.AddUserToGroup(username, group, Environment.MachineName);
                        }

                        CallOnProgressChange();

                        Log.Info(string.Format("Assigning user [{0}] to Windows local group [{1}].", username, "Administrators"));
                        // Administrators membership is added on every local-account run, in
                        // addition to any group named in the profile.
                        WindowsEnvironmentTool.AddUserToGroup(username, "Administrators", Environment.MachineName);

                        CallOnProgressChange();

                        Log.Info(string.Format("Setting password for user [{0}].", username));
                        // The password is applied through a separate call after the account and
                        // group steps.
                        WindowsEnvironmentTool.UpdateMachineUserPassword(username, password, Environment.MachineName);

                        CallOnProgressChange();
                    }
                    else
                    {
                        Log.Info(string.Format("Setup Manager will not attempt to create a domain user [{0}] nor will assign it to the Local Adminstrators group", username));
                    }

                    Log.Info(string.Format("Configuring auto login for account [{0}].", username));
                    // The current user is read from the same registry view that UpdateRegistryKeys
                    // writes to, so the comparison below checks like with like.
                    var currentUser = Environment.Is64BitOperatingSystem
                        ? _operatingSystemUtility.Get64BitSoftwareRegistryKeyValue(WinLogonRegKey, DefaultUserNameValue)
                        : _operatingSystemUtility.GetSoftwareRegistryKeyValue(WinLogonRegKey, DefaultUserNameValue);
                    // The comparison ignores case, so "PosUser" and "posuser" need no reboot. A
                    // missing or non-string current value becomes null, which never equals a
                    // non-empty username, so a reboot is flagged.
                    if (string.Compare(username, currentUser as string, true) != 0)
                    {
                        Log.Info(string.Format("Changing auto logon from [{0}] to [{1}].  Setting reboot to required.", currentUser, username));
                        SetupState.RequiresReboot = true;
                    }

                    UpdateRegistryKeys(username, password, _profileParser.GetValue("SETTINGS", "AutoLogon"));

                    CallOnProgressChange();
                }
                else
                {
                    // Clear the registry values if auto login is false... do not assume things currently - remove them
                    UpdateRegistryKeys("", "", "");

                    // Progress jumps straight to the maximum, and the method returns before the
                    // IsSuccess assignment below.
                    CurrentProgressValue = this.MaximumProgressValue;
                    CallOnProgressChange();

                    return;
                }
                IsSuccess = true;
            }
            catch (Exception ex)
            {
                // Exceptions from account creation, group membership, the password update and the
                // registry writes all end here.
                ErrorMessage = string.Format("Unable to create local user account [{0}].  Error: {1}", username, ex.Message);
                IsSuccess = false;
                Log.Error(ErrorMessage);
            }
        }

        /// <summary>
        /// Writes all three Winlogon values in one registry view, chosen by OS bitness. Passing
        /// empty strings blanks them rather than deleting them.
        /// </summary>
        private void UpdateRegistryKeys(string username, string password, string autoLogon)
        {
            if (Environment.Is64BitOperatingSystem)
            {
                _operatingSystemUtility.Set64BitSoftwareRegistryKeyValue(WinLogonRegKey, DefaultUserNameValue, username, RegistryValueKind.String);
                _operatingSystemUtility.Set64BitSoftwareRegistryKeyValue(WinLogonRegKey, DefaultPasswordValue, password, RegistryValueKind.String);
                _operatingSystemUtility.Set64BitSoftwareRegistryKeyValue(WinLogonRegKey, AutoAdminLogonValue, autoLogon, RegistryValueKind.String);
            }
            else
            {
                _operatingSystemUtility.SetSoftwareRegistryKeyValue(WinLogonRegKey, DefaultUserNameValue, username, RegistryValueKind.String);
                _operatingSystemUtility.SetSoftwareRegistryKeyValue(WinLogonRegKey, DefaultPasswordValue, password, RegistryValueKind.String);
                _operatingSystemUtility.SetSoftwareRegistryKeyValue(WinLogonRegKey, AutoAdminLogonValue, autoLogon, RegistryValueKind.String);
            }
        }
        private bool IsDomainUserName(string userName)
        {
            if (userName.Contains("\\") || userName.Contains("@"))
                return true;
            else
                return false;
        }
    }
}
