using System;
using System.Linq;
using System.Threading.Tasks;
using DalveRio.Pos.ClientInstall;
using DalveRio.Pos.Terminal.ServiceChannels.Csi.Clients;
using SetupManager.Services;
using SetupManager.Stores;
using SetupManager.ViewModels;

namespace SetupManager.Commands
{
    /// <summary>
    /// Opens the profile picker at once, then fills it with the server's profiles, the device's
    /// current profile selected.
    /// </summary>
    public class ChangeProfileCommand : AsyncCommandBase
    {
        private readonly ChangeProfileViewModel _changeProfileViewModel;
        private readonly NavigationStore _navigationStore;
        private readonly IProfileConfigurationClient _profileConfigurationClient;

        /// <summary>
        /// The setup process is built by the home screen for the profile it read; the picker's Ok
        /// (<see cref="SaveProfileCommand"/>) builds its own for the newly chosen profile.
        /// </summary>
        public ChangeProfileCommand(ChangeProfileViewModel changeProfileViewModel, NavigationStore navigationStore,
            SetupManagerBaseProcess setupManagerProcess, IProfileConfigurationClient profileConfigurationClient)
        {
            _changeProfileViewModel = changeProfileViewModel;
            _navigationStore = navigationStore;
            _profileConfigurationClient = profileConfigurationClient;
        }

        protected override async Task ExecuteAsync(object parameter)
        {
            App.UILogInfo("User selected to change the device profile.");
            _changeProfileViewModel.IsLoading = true;
            _changeProfileViewModel.ErrorMessage = string.Empty;
            new NavigationService<ChangeProfileViewModel>(_navigationStore, () => _changeProfileViewModel).Navigate();

            try
            {
                var profiles = await Task.Run(() => _profileConfigurationClient.GetAllProfiles());
                _changeProfileViewModel.Profiles = profiles;
                _changeProfileViewModel.SelectedProfile = profiles.FirstOrDefault(p => p.Id == _changeProfileViewModel.CurrentProfileId);
            }
            catch (Exception ex)
            {
                App.UILogError("Failed to get profiles.", ex);
                _changeProfileViewModel.ErrorMessage = "Failed to get profiles.";
            }
            finally
            {
                _changeProfileViewModel.IsLoading = false;
            }
        }
    }
}
