/*
 * Two ways a context login can be made: back office or TWS credentials.
 */
namespace SetupManager.SetupWizard.Models
{
    public enum ContextLoginType
    {
        BackOffice,
        TwsCredentials
    }
}
