/*
 * Applies the profile picked in the profile list. The selected profile's device-install file is
 * fetched off the UI thread, parsed and saved to the Windows directory, and then a new setup
 * process is built and shown in a progress view. A failed download or save stops there with an
 * error on the picker, and the loading flag is cleared either way before any setup starts.
 */
using System;
using System.Threading.Tasks;
using DalveRio.Pos.ClientInstall;
using DalveRio.Pos.Terminal.ServiceChannels.Csi.Clients;
using DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos;
using DalveRio.Pos.Utilities;
using DalveRio.Pos.Utilities.Configuration;
using DalveRio.TWS.ConnectManagement;
using SetupManager.Services;
using SetupManager.Stores;
using SetupManager.ViewModels;

namespace SetupManager.Commands
{
    /// <summary>
    /// Ok of the profile picker: downloads the chosen profile, writes it as the device's
    /// profile.ini, then runs the device setup for it.
    /// </summary>
    public class SaveProfileCommand : AsyncCommandBase
    {
        private readonly ChangeProfileViewModel _changeProfileViewModel;
        private readonly NavigationStore _navigationStore;
        private readonly IClientConnectManager _connectManager;
        private readonly IProfileConfigurationClient _profileConfigurationClient;

        public SaveProfileCommand(ChangeProfileViewModel changeProfileViewModel, NavigationStore navigationStore,
            IClientConnectManager connectManager, IProfileConfigurationClient profileConfigurationClient)
        {
            _changeProfileViewModel = changeProfileViewModel;
            _navigationStore = navigationStore;
            _connectManager = connectManager;
            _profileConfigurationClient = profileConfigurationClient;
        }

        protected override async Task ExecuteAsync(object parameter)
        {
            // Loading and the cleared error are set before the first await, so the picker shows
            // the busy state at once.
            _changeProfileViewModel.IsLoading = true;
            _changeProfileViewModel.ErrorMessage = string.Empty;

            try
            {
                // A null selection throws when its Id is read inside the try, so it ends as the
                // same load error rather than escaping.
                var profile = _changeProfileViewModel.SelectedProfile;
                App.UILogInfo($"Changing device profile to [{profile}].");
                var profileBytes = await Task.Run(() =>
                    _profileConfigurationClient.GetProfileFile(profile.Id, ProfileFileType.GalaxyPosDeviceInstall));
                new ProfileIniFileParser(profileBytes).SaveToWindowsDirectory();
            }
            catch (Exception ex)
            {
                App.UILogError("Failed to load profile.", ex);
                _changeProfileViewModel.ErrorMessage = "Failed to load profile.";
                // Returning inside the try still runs finally, so loading is cleared and no setup
                // process is built.
                return;
            }
            finally
            {
                _changeProfileViewModel.IsLoading = false;
            }

            // The process reads the profile when it is built, so it is built after the new file is
            // written.
            var setupManagerProcess = new SetupManagerProcess(new DeviceSetupState(), new ProfileIniFileParser(),
                _profileConfigurationClient, _connectManager, OperatingSystemUtility.Instance, forceLaunchPosTerminal: true);
            // The progress view model is made by the navigation factory around the process built
            // above.
            new NavigationService<SetupProcessViewModel>(_navigationStore,
                () => new SetupProcessViewModel(setupManagerProcess)).Navigate();
        }
    }
}
