using System.Linq;

namespace DalveRio.Pos.Terminal.Configuration
{
    /// <summary>
    /// Static configuration checks.
    /// </summary>
    public static class ConfigurationHelper
    {
        public static bool IsProfitCenterAllowedInGroup(TerminalInstanceAttributes terminalInstanceAttributes,
                                                        ITerminalConfigurationProvider configurationProvider,
                                                        int profitCenterId, int profitCenterGroupId)
        {
            // Many to one check
            // Profit not in group cannot access tables assigned to group
            // Profit that is in group can access tables not assigned to a group
            if (profitCenterGroupId == 0) // No assignment of profit center to a group = No restriction on profit centers using table
            {
                return true;
            }

            // The groups are fetched again on every call. An unknown group id denies access.
            var profitCenterGroup = configurationProvider.GetProfitCenterGroups(terminalInstanceAttributes).FirstOrDefault(p => p.Id == profitCenterGroupId);
            if (profitCenterGroup == null)
                return false;

            // Access is allowed only when the profit center is a member of the group.
            return profitCenterGroup.ProfitCenters.Contains(profitCenterId);
        }
    }
}
