/*
 * Holds the setup information the wizard works on, starting from whatever
 * SetupInformation.Instance returns when the store is created.
 */
using SetupManager.SetupWizard.Models;

namespace SetupManager.SetupWizard.Stores
{
    public class SetupInformationStore
    {
        public SetupInformation CurrentSetupInformation { get; set; }

        public SetupInformationStore()
        {
            CurrentSetupInformation = SetupInformation.Instance;
        }
    }
}
