/*
 * Navigates to the hardware summary screen at once and then fills it in. On a thread-pool thread
 * it builds a HardwareProfileInformation from a new ConnectManager, the shared
 * OperatingSystemUtility and a profile INI parser, turns its fields into labelled
 * InfoDisplayViewModel rows, and stores the profile on the view model for export. The rows then
 * replace Items, and IsLoading brackets the whole run. Failures end up as the view model's
 * ErrorMessage and are written to the UI log.
 */
using DalveRio.Pos.ClientInstall;
using DalveRio.Pos.Utilities;
using DalveRio.TWS.ConnectManagement;
using SetupManager.Services;
using SetupManager.Stores;
using SetupManager.ViewModels;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using DalveRio.Pos.Utilities.Configuration;

namespace SetupManager.Commands
{
    public class ViewHardwareProfileCommand : AsyncCommandBase
    {
        #region Fields

        /// <summary>
        /// The same view model instance is navigated to and filled on every execution.
        /// </summary>
        private HardwareSummaryViewModel _viewModel;
        private NavigationStore _navigationStore;
        /// <summary>
        /// Created once per command and reused by every execution.
        /// </summary>
        private readonly IProfileIniFileParser _profileIniParser;
        private readonly IOperatingSystemUtility _operatingSystemUtility;

        #endregion

        #region Constructor

        public ViewHardwareProfileCommand(HardwareSummaryViewModel viewModel, NavigationStore navigationStore)
        {
            _viewModel = viewModel;
            _navigationStore = navigationStore;
            _profileIniParser = new ProfileIniFileParser();
            _operatingSystemUtility = OperatingSystemUtility.Instance;
        }

        #endregion

        #region Methods

        protected override async Task ExecuteAsync(object parameter)
        {
            // Set before navigating, so the summary view opens in its loading state.
            _viewModel.IsLoading = true;

            // The factory returns the existing view model, so navigation shows the same instance
            // this command fills.
            var navigationService = new NavigationService<HardwareSummaryViewModel>(_navigationStore, () => _viewModel);
            navigationService.Navigate();

            try
            {
                // Profile collection runs on a thread-pool thread; Items is assigned after the
                // await, on the context that started the command.
                var items = await Task.Run(() => GetAndDisplayInfo());
                // Items is replaced with a new collection rather than filled in place.
                _viewModel.Items = new ObservableCollection<InfoDisplayViewModel>(items);
            }
            catch (Exception ex)
            {
                // ErrorMessage gets only the message text; the full exception goes to the UI log.
                _viewModel.ErrorMessage = ex.Message;
                App.UILogError($"Error getting hardware profile information. [{ex}]");
            }
            finally
            {
                _viewModel.IsLoading = false;
            }
        }

        /// <summary>
        /// Holds the latest profile between its construction and the building of rows; it is
        /// written from the worker thread.
        /// </summary>
        private HardwareProfileInformation HardwareProfileInformation { get; set; }

        /// <summary>
        /// Returns an empty list when the profile could not be built. Otherwise it returns one row
        /// per field in a fixed display order, and the profile is copied to the view model only
        /// after every row is built. If any row throws, the exception reaches ExecuteAsync and the
        /// view model keeps its previous profile.
        /// </summary>
        private List<InfoDisplayViewModel> GetAndDisplayInfo()
        {
            App.UILogInfo("Getting Hardware profile information.");
            var results = new List<InfoDisplayViewModel>();

            HardwareProfileInformation = GetHardwareProfileInformation();

            // A null profile means construction failed and its message is already on the view
            // model, so no rows are returned.
            if (HardwareProfileInformation != null)
            {
                // Enum and numeric fields are turned into text with ToString before being given to
                // a row.
                results.Add(new InfoDisplayViewModel("Device Type", HardwareProfileInformation.DeviceType.ToString()));
                results.Add(new InfoDisplayViewModel("DeviceId", HardwareProfileInformation.DeviceId));
                results.Add(new InfoDisplayViewModel("IP Address", HardwareProfileInformation.IpAddress));
                results.Add(new InfoDisplayViewModel("Version", HardwareProfileInformation.Version));
                results.Add(new InfoDisplayViewModel("Previous Version", HardwareProfileInformation.PreviousVersion));
                results.Add(new InfoDisplayViewModel("Profile Id", HardwareProfileInformation.ProfileId.ToString()));
                // The U format is the universal full date and time pattern, and it converts the
                // value to UTC before formatting.
                results.Add(new InfoDisplayViewModel("Current Clock Time",
                    HardwareProfileInformation.CurrentClockTime.ToString("U")));
                results.Add(new InfoDisplayViewModel("Last Configuration Load Time",
                    HardwareProfileInformation.LastConfigurationLoadTime.ToString("U")));
                // LastUpgradeUtcDateTime is nullable; when it has no value, the ?. operator gives
                // the row a null text.
                results.Add(new InfoDisplayViewModel("Last Upgrade UTC DateTime",
                    HardwareProfileInformation.LastUpgradeUtcDateTime?.ToString("U")));
                results.Add(new InfoDisplayViewModel("TWS Username", HardwareProfileInformation.TwsUsername));
                results.Add(new InfoDisplayViewModel("Web Server URL", HardwareProfileInformation.WebServerUrl));
                results.Add(new InfoDisplayViewModel("CDN URL", HardwareProfileInformation.CdnUrl));
                results.Add(new InfoDisplayViewModel("Customer", HardwareProfileInformation.Customer));
                results.Add(new InfoDisplayViewModel("Enterprise", HardwareProfileInformation.Enterprise));
                results.Add(new InfoDisplayViewModel("Enterprise ID", HardwareProfileInformation.EnterpriseId.ToString()));
                results.Add(new InfoDisplayViewModel("Division", HardwareProfileInformation.Division));
                results.Add(new InfoDisplayViewModel("Division ID", HardwareProfileInformation.DivisionId.ToString()));
                results.Add(new InfoDisplayViewModel("Store", HardwareProfileInformation.Store));
                results.Add(new InfoDisplayViewModel("Store ID", HardwareProfileInformation.StoreId.ToString()));
                results.Add(new InfoDisplayViewModel("Platform Tentant ID", HardwareProfileInformation.PlatformTentantId));
                results.Add(new InfoDisplayViewModel("Platform Context ID", HardwareProfileInformation.PlatformContextId));
                results.Add(new InfoDisplayViewModel("Operating System Version",
                    HardwareProfileInformation.OperatingSystemVersion));
                results.Add(new InfoDisplayViewModel("Operating System Product Name",
                    HardwareProfileInformation.OperatingSystemProductName));
                results.Add(new InfoDisplayViewModel("Operating System Service Pack",
                    HardwareProfileInformation.OperatingSystemServicePack));
                results.Add(new InfoDisplayViewModel("Processor Chip Name", HardwareProfileInformation.ProcessorChipName));
                results.Add(new InfoDisplayViewModel("Processor Chip Identifier",
                    HardwareProfileInformation.ProcessorChipIdentifier));
                results.Add(new InfoDisplayViewModel("Motherboard Serial Number",
                    HardwareProfileInformation.MotherboardSerialNumber));
                results.Add(new InfoDisplayViewModel("Device Hardware", HardwareProfileInformation.DeviceHardware));
                // The cast applies to TotalSystemMemory before the division, so the division is
                // integer and truncates: 16383 gives 15 GB and 8192 gives 8 GB.
                results.Add(new InfoDisplayViewModel("Total System Memory",
                    $"{(int)HardwareProfileInformation.TotalSystemMemory / 1024} GB"));
                // N2 adds group separators and two decimals, so 237.5 shows as 237.50 GB. If
                // DalveRioDrive is null, reading it throws, and ExecuteAsync shows that
                // exception's message.
                results.Add(new InfoDisplayViewModel("Dalverio Drive: Total Size",
                    $"{HardwareProfileInformation.DalveRioDrive.TotalSize:N2} GB"));
                results.Add(new InfoDisplayViewModel("Dalverio Drive: Free Space",
                    $"{HardwareProfileInformation.DalveRioDrive.AvailableFreeSpace:N2} GB"));
                // Without an image drive, a single row with a null value replaces the two size
                // rows.
                if (HardwareProfileInformation.ImageDrive != null)
                {
                    results.Add(new InfoDisplayViewModel("Image Drive: Total Size",
                        $"{HardwareProfileInformation.ImageDrive.TotalSize:N2} GB"));
                    results.Add(new InfoDisplayViewModel("Image Drive: Free Space",
                        $"{HardwareProfileInformation.ImageDrive.AvailableFreeSpace:N2} GB"));
                }
                else
                {
                    results.Add(new InfoDisplayViewModel("Image Drive", null));
                }

                // The peripheral, firmware and system rows from here on pass the profile's values
                // through unchanged.
                results.Add(new InfoDisplayViewModel("External Card Reader Type",
                    HardwareProfileInformation.ExternalCardReaderType));
                results.Add(new InfoDisplayViewModel("Receipt Printer Type", HardwareProfileInformation.ReceiptPrinterType));
                results.Add(new InfoDisplayViewModel("Receipt Printer Port", HardwareProfileInformation.ReceiptPrinterPort));
                results.Add(new InfoDisplayViewModel("Msr Com Port", HardwareProfileInformation.MsrComPort));
                results.Add(new InfoDisplayViewModel("Bar Gun1", HardwareProfileInformation.BarGun1));
                results.Add(new InfoDisplayViewModel("Coin Dispenser Port", HardwareProfileInformation.CoinDispenserPort));
                results.Add(new InfoDisplayViewModel("Coin Dispenser Port2", HardwareProfileInformation.CoinDispenserPort2));
                results.Add(new InfoDisplayViewModel("Scanner Port", HardwareProfileInformation.ScannerPort));
                results.Add(new InfoDisplayViewModel("Customer Display Port", HardwareProfileInformation.CustomerDisplayPort));
                results.Add(new InfoDisplayViewModel("Cash Drawer Count", HardwareProfileInformation.CashDrawerCount));
                results.Add(new InfoDisplayViewModel("Cash Drawer Port", HardwareProfileInformation.CashDrawerPort));
                results.Add(new InfoDisplayViewModel("Scale Port", HardwareProfileInformation.ScalePort));
                results.Add(new InfoDisplayViewModel("BIOS Major Release", HardwareProfileInformation.BiosMajorRelease));
                results.Add(new InfoDisplayViewModel("BIOS Minor Release", HardwareProfileInformation.BiosMinorRelease));
                results.Add(new InfoDisplayViewModel("EC Firmware Major Release",
                    HardwareProfileInformation.ECFirmwareMajorRelease));
                results.Add(new InfoDisplayViewModel("EC Firmware Minor Release",
                    HardwareProfileInformation.ECFirmwareMinorRelease));
                results.Add(new InfoDisplayViewModel("Base Board Manufacturer",
                    HardwareProfileInformation.BaseBoardManufacturer));
                results.Add(new InfoDisplayViewModel("Base Board Product",
                    HardwareProfileInformation.BaseBoardProduct));
                results.Add(new InfoDisplayViewModel("Base Board Version",
                    HardwareProfileInformation.BaseBoardVersion));
                results.Add(new InfoDisplayViewModel("BIOS Release Date",
                    HardwareProfileInformation.BIOSReleaseDate));
                results.Add(new InfoDisplayViewModel("BIOS Vendor",
                    HardwareProfileInformation.BIOSVendor));
                results.Add(new InfoDisplayViewModel("BIOS Version",
                    HardwareProfileInformation.BIOSVersion));
                results.Add(new InfoDisplayViewModel("System Family",
                    HardwareProfileInformation.SystemFamily));
                results.Add(new InfoDisplayViewModel("System Manufacturer",
                    HardwareProfileInformation.SystemManufacturer));
                results.Add(new InfoDisplayViewModel("System ProductName",
                    HardwareProfileInformation.SystemProductName));
                results.Add(new InfoDisplayViewModel("System SKU",
                    HardwareProfileInformation.SystemSKU));
                results.Add(new InfoDisplayViewModel("System Version",
                    HardwareProfileInformation.SystemVersion));
                results.Add(new InfoDisplayViewModel("System BIOS Version",
                    HardwareProfileInformation.SystemBIOSVersion));
                // Stored only after every row is built, so SaveHardwareReportCommand exports the
                // same profile the screen lists.
                _viewModel.HardwareProfileInformation = HardwareProfileInformation;
            }

            return results;
        }

        /// <summary>
        /// Catches construction failures itself, records the message on the view model, logs it and
        /// returns null. It runs on the worker thread, so ErrorMessage is set off the UI thread.
        /// </summary>
        private HardwareProfileInformation GetHardwareProfileInformation()
        {
            try
            {
                // A new ConnectManager is created for each call, while the OperatingSystemUtility
                // and the parser are the command's shared instances.
                return new HardwareProfileInformation(new ConnectManager(), _operatingSystemUtility,
                    _profileIniParser);
            }
            catch (Exception ex)
            {
                _viewModel.ErrorMessage = ex.Message;
                App.UILogError($"Error getting hardware profile information. [{ex}]");
            }

            return null;
        }

        #endregion
    }
}
