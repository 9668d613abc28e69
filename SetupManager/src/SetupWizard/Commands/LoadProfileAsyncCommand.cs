/*
 * Downloads the selected profile's device-install file, parses it and saves it. It then branches
 * on the profile type. WTA terminal profiles also fetch unregistered terminals and profit centers
 * and lead to terminal selection. Interface server profiles may download a TPG terminal
 * configuration and lead to the summary, and galley display profiles go straight to the summary.
 * The next page is chosen here by assigning the inherited _navigationService just before
 * navigating. Every failed step writes a message to the profile selection view model and returns
 * without navigating.
 */
using DalveRio.Pos.Terminal.ServiceChannels;
using DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos;
using DalveRio.Pos.Utilities.Configuration;
using DalveRio.TWS.ConnectManagement;
using SetupManager.Services;
using SetupManager.SetupWizard.Stores;
using SetupManager.SetupWizard.ViewModels;
using SetupManager.Stores;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SetupManager.SetupWizard.Commands
{
    public class LoadProfileAsyncCommand : SetupWizardAsyncCommandBase
    {
        private readonly ProfileSelectionViewModel _profileSelectionViewModel;
        /// <summary>
        /// The navigation store is kept so that a navigation service for whichever next page is
        /// chosen can be built later.
        /// </summary>
        private readonly NavigationStore _navigationStore;

        public LoadProfileAsyncCommand(ProfileSelectionViewModel profileSelectionViewModel, NavigationStore navigationStore, SetupInformationStore setupInformationStore)
        {
            _profileSelectionViewModel = profileSelectionViewModel;
            _navigationStore = navigationStore;
            _setupInformationStore = setupInformationStore;
        }

        protected override async Task ExecuteAsync(object parameter)
        {
            _profileSelectionViewModel.IsLoading = true;
            _profileSelectionViewModel.ErrorMessage = string.Empty;

            try
            {
                // The download runs on the thread pool, always asking for the
                // GalaxyPosDeviceInstall file type of the selected profile.
                byte[] profileBytes = await Task.Run(() => GetProfileFile(_setupInformationStore.CurrentSetupInformation.Profile.Id)).ConfigureAwait(true);
                _setupInformationStore.CurrentSetupInformation.ProfileIniParser = new ProfileIniFileParser(profileBytes);
                // The parsed profile is saved before any type-specific step, so it is already
                // written even if a later step fails.
                _setupInformationStore.CurrentSetupInformation.ProfileIniParser.SaveToWindowsDirectory();
            }
            catch (Exception ex)
            {
                Log.Error("Failed to load profile.", ex);
                _profileSelectionViewModel.ErrorMessage = "Failed to load profile.";
                _profileSelectionViewModel.IsLoading = false;
                return;
            }

            // Three profile types are handled, each deciding its own next page.
            switch (_setupInformationStore.CurrentSetupInformation.ProfileType)
            {
                case ProfileTypeDto.WtaTerminal:
                    try
                    {
                        // The finally block of this try clears IsLoading, so the profit center
                        // query that follows runs with the loading flag already off.
                        _setupInformationStore.CurrentSetupInformation.Terminals = await Task.Run(() => GetUnregisteredTerminals()).ConfigureAwait(true);
                    }
                    catch (ServerNotAvailableException serverNotAvailableX)
                    {
                        _profileSelectionViewModel.ErrorMessage = "Failed to get terminals:  Web server is not available.";
                        // Known server and credential failures are logged through the UI log,
                        // while unexpected ones go to Log.Error with a generic message.
                        App.UILogError("Failed to get terminals:  Web server is not available.", serverNotAvailableX);
                        return;
                    }
                    catch (TwsUnauthorizedException twsX)
                    {
                        _profileSelectionViewModel.ErrorMessage = "Failed to get terminals:  Invalid credentials.";
                        App.UILogError("Failed to get terminals:  Invalid credentials.", twsX);
                        return;
                    }
                    catch (Exception ex)
                    {
                        Log.Error("Failed to get terminals.", ex);
                        _profileSelectionViewModel.ErrorMessage = "Failed to get terminals.";
                        return;
                    }
                    finally
                    {
                        _profileSelectionViewModel.IsLoading = false;
                    }

                    try
                    {
                        // Runs only after the terminal list loaded, and uses the same null
                        // argument as the terminal-loading command.
                        _setupInformationStore.CurrentSetupInformation.ProfitCenters = await Task.Run(() => GetProfitCenters()).ConfigureAwait(true);
                    }
                    catch (ServerNotAvailableException serverNotAvailableX)
                    {
                        App.UILogError("Failed to get profit centers:  Web server is not available.", serverNotAvailableX);
                        _profileSelectionViewModel.ErrorMessage = "Failed to get profit centers:  Web server is not available.";
                        return;
                    }
                    catch (TwsUnauthorizedException twsX)
                    {
                        App.UILogError("Failed to get profit centers:  Invalid credentials.", twsX);
                        _profileSelectionViewModel.ErrorMessage = "Failed to get profit centers:  Invalid credentials.";
                        return;
                    }
                    catch (Exception ex)
                    {
                        Log.Error("Failed to get profit centers.", ex);
                        _profileSelectionViewModel.ErrorMessage = "Failed to get profit centers.";
                        return;
                    }
                    finally
                    {
                        _profileSelectionViewModel.IsLoading = false;
                    }

                    // The factory creates a fresh terminal selection view model at navigation
                    // time, sharing the setup store and navigation store.
                    _navigationService = new NavigationService<TerminalSelectionViewModel>(_navigationStore, () => new TerminalSelectionViewModel(_setupInformationStore, _navigationStore));
                    break;

                case ProfileTypeDto.InterfaceServer:
                    // The parsed profile's DoTpgInstall flag decides whether a TPG terminal
                    // configuration is downloaded, using the TpgTerminalId from the same profile.
                    if (_setupInformationStore.CurrentSetupInformation.ProfileIniParser.DoTpgInstall)
                    {
                        try
                        {
                            // With no ConfigureAwait, the await resumes on the captured context by
                            // default, as the other awaits here do explicitly.
                            await Task.Run(()=>DownloadTpgTerminalConfiguration(_setupInformationStore.CurrentSetupInformation.ProfileIniParser.TpgTerminalId));
                        }
                        catch (InvalidOperationException invalidOperationException)
                        {
                            App.UILogError("Failed to download TPG terminal configuration", invalidOperationException);
                            // An InvalidOperationException has its own message shown to the user,
                            // while any other exception gets a fixed text.
                            _profileSelectionViewModel.ErrorMessage = string.Format("Failed to download TPG terminal configuration:  {0}",invalidOperationException.Message );
                            return;
                        }
                        catch (Exception ex)
                        {
                            Log.Error("Failed to download TPG terminal configuration.", ex);
                            _profileSelectionViewModel.ErrorMessage = "Failed to download TPG terminal configuration";
                            return;
                        }
                        finally
                        {
                            _profileSelectionViewModel.IsLoading = false;
                        }
                    }

                    _navigationService = new NavigationService<SetupSummaryViewModel>(_navigationStore, () => new SetupSummaryViewModel(_setupInformationStore, _navigationStore));
                    break;
                case ProfileTypeDto.GalleyDisplay:
                    // Galley display profiles need no further data before the summary page.
                    _navigationService = new NavigationService<SetupSummaryViewModel>(_navigationStore, () => new SetupSummaryViewModel(_setupInformationStore, _navigationStore));
                    break;
            }

            // Also covers the paths whose finally blocks did not run, namely galley display and
            // interface server without a TPG install.
            _profileSelectionViewModel.IsLoading = false;
            _navigationService.Navigate();
        }


        private byte[] GetProfileFile(int profileId)
        {
            // The profile file is always requested as the GalaxyPosDeviceInstall type.
            return _setupInformationStore.CurrentSetupInformation.ProfileClient.GetProfileFile(profileId, ProfileFileType.GalaxyPosDeviceInstall);
        }

        private List<TerminalDto> GetUnregisteredTerminals()
        {
            return _setupInformationStore.CurrentSetupInformation.TerminalConfigurationClient.GetUnregisteredTerminals();
        }

        private List<ProfitCenterDto> GetProfitCenters()
        {
            return _setupInformationStore.CurrentSetupInformation.TerminalConfigurationClient.GetProfitCenters(null);
        }
    }
}
