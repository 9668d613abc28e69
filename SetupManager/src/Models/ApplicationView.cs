/*
 * Names the application's screens, from the two login views through context and profile selection,
 * confirmation and install, to maintenance.
 */
using SetupManager.ViewModels;

namespace SetupManager.Models
{
    public enum ApplicationView
    {
        UdLoginView,
        TwsLoginView,
        ContextSelectionView,
        ProfileSelectionView,
        InstallConfirmation,
        ConfirmationView,
        InstallView,
        MaintenanceView
    }
}
