/*
 * Drives the enterprise and store picker reached when logging in without TWS credentials. The
 * enterprise and store lists come from the user's contexts in the shared SetupInformation, and the
 * selected ids are written straight back into it, so a recreated page shows the earlier choice.
 * Next is enabled only while both an enterprise and a store are selected. On an application server
 * Next leads to the setup summary; otherwise it leads to version selection.
 */
namespace SetupManager.SetupWizard.ViewModels
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Input;
    using DalveRio.TWS.ConnectManagement;
    using Microsoft.Win32;
    using SetupManager.Commands;
    using SetupManager.Resources;
    using SetupManager.Services;
    using SetupManager.SetupWizard.Commands;
    using SetupManager.SetupWizard.Models;
    using SetupManager.SetupWizard.Stores;
    using SetupManager.Stores;
    using SetupManager.ViewModels;

    public class ContextSelectionViewModel : ViewModelBase
    {
        private readonly SetupInformationStore _setupInformationStore;
        private readonly NavigationStore _navigationStore;
        /// <summary>
        /// Filled once in the constructor and never replaced, unlike _stores, which UpdateStores
        /// reassigns.
        /// </summary>
        private readonly List<ContextSelectNode> _enterprises = new List<ContextSelectNode>();
        private List<ContextSelectNode> _stores = new List<ContextSelectNode>();

        public ContextSelectionViewModel(SetupInformationStore setupInformationStore, NavigationStore navigationStore)
        {
            _setupInformationStore = setupInformationStore;
            _navigationStore = navigationStore;

            // Distinct relies on ContextSelectNode equality, so contexts (E1, S1) and (E1, S2)
            // produce a single E1 entry; entries are then sorted by name. UserContexts must be
            // non-null here.
            foreach (ContextSelectNode enterprise in _setupInformationStore.CurrentSetupInformation.UserContexts.Select(e => new ContextSelectNode { Id = e.EnterpriseId, Name = e.EnterpriseName }).Distinct().OrderBy(e => e.Name))
            {
                _enterprises.Add(enterprise);
            }

            // When an enterprise id is already stored, its stores are listed straight away so the
            // earlier selection can be shown.
            if (_setupInformationStore.CurrentSetupInformation.SelectedEnterpriseId > 0)
            {
                UpdateStores();
            }

            ErrorMessageViewModel = new MessageViewModel();

            // Next starts enabled from the stored ids, so a page rebuilt with a complete selection
            // has Next available at once.
            NavigationBarViewModel = new NavigationBarViewModel
            {
                NavigationBarLabel = App.FileVersion.ToString(),
                IsPrevious = true,
                IsNext = true,
                IsNextEnabled = _setupInformationStore.CurrentSetupInformation.ContextSelected,
                NavigatePreviousCommand = new NavigateCommand(new NavigationService<LoginViewModel>(navigationStore, () => new LoginViewModel(setupInformationStore, navigationStore))),
                NavigateNextCommand = CreateNavigateNextCommand()
            };
        }

        public NavigationBarViewModel NavigationBarViewModel { get; }

        public List<ContextSelectNode> Enterprises => _enterprises;

        public List<ContextSelectNode> Stores => _stores;

        public int SelectedEnterprise
        {
            get
            {
                return _setupInformationStore.CurrentSetupInformation.SelectedEnterpriseId;
            }
            set
            {
                _setupInformationStore.CurrentSetupInformation.SelectedEnterpriseId = value;
                // First throws InvalidOperationException when no context has the chosen enterprise
                // id; otherwise the customer id comes from the first matching context.
                _setupInformationStore.CurrentSetupInformation.SelectedCustomerId = _setupInformationStore.CurrentSetupInformation.UserContexts.First(c => c.EnterpriseId == _setupInformationStore.CurrentSetupInformation.SelectedEnterpriseId).CustomerId;
                _stores.Clear();
                UpdateStores();
                if (!_stores.Any(s => s.Id == _setupInformationStore.CurrentSetupInformation.SelectedStoreId))
                {
                    _setupInformationStore.CurrentSetupInformation.SelectedStoreId = 0;
                    OnPropertyChanged(nameof(SelectedStore));
                }

                OnPropertyChanged(nameof(SelectedEnterprise));
                // UpdateStores assigns a new list object, so this notification is what makes the
                // view pick up the new stores.
                OnPropertyChanged(nameof(Stores));
                // Changing the enterprise clears a SelectedStoreId that is not in the new store
                // list, so Next stays disabled until a store is picked again.
                EnableNext();
            }
        }

        public int SelectedStore
        {
            get
            {
                return _setupInformationStore.CurrentSetupInformation.SelectedStoreId;
            }
            set
            {
                // There is no check that the id is in Stores; any positive value, together with a
                // selected enterprise, satisfies ContextSelected.
                _setupInformationStore.CurrentSetupInformation.SelectedStoreId = value;
                OnPropertyChanged(nameof(SelectedStore));
                EnableNext();
            }
        }

        private void EnableNext()
        {
            NavigationBarViewModel.IsNextEnabled = _setupInformationStore.CurrentSetupInformation.ContextSelected;
        }

        private bool _isLoading;
        public bool IsLoading
        {
            get => _isLoading;
            set
            {
                _isLoading = value;
                OnPropertyChanged(nameof(IsLoading));
            }
        }

        public MessageViewModel ErrorMessageViewModel { get; set; }

        public string ErrorMessage
        {
            set { ErrorMessageViewModel.Message = value; }
        }

        private void UpdateStores()
        {
            // Keeps only contexts of the selected enterprise, with one node per distinct store id
            // and name pair, ordered by name.
            _stores = _setupInformationStore.CurrentSetupInformation.UserContexts.Where(c => c.EnterpriseId == _setupInformationStore.CurrentSetupInformation.SelectedEnterpriseId).Select(s => new ContextSelectNode { Id = s.StoreId, Name = s.StoreName }).Distinct().OrderBy(s => s.Name).ToList();
        }
        
        private ICommand CreateNavigateNextCommand()
        {
            // The choice is made once, when the page is built. Both commands receive this view
            // model, and each target page is built by the factory lambda passed to its
            // NavigationService.
            if (_setupInformationStore.CurrentSetupInformation.IsRunningOnAppServer)
                return new PosAppServerSetupSummaryAsyncCommand(this, _setupInformationStore, new NavigationService<SetupSummaryViewModel>(_navigationStore, () => new SetupSummaryViewModel(_setupInformationStore, _navigationStore)));
            return new GetVersionsAsyncCommand(this, _setupInformationStore, new NavigationService<VersionSelectionViewModel>(_navigationStore, () => new VersionSelectionViewModel(_setupInformationStore, _navigationStore)));
        }
    }
}
