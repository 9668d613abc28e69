/*
 * ContextConverter builds a Context or TerminalContext by copying the IDs, credentials, profit
 * center, time zone, region and language from another context object. Fields outside that list,
 * such as names, OUs, admin flags, ContextId and TenantId, keep the new object's defaults.
 * Language passes through the setter again, so it is checked once more.
 */
namespace DalveRio.DomainObjects
{
    public class ContextConverter
    {
        /// <summary>
        /// TZInfo is assigned by reference, so both objects share the same TimeZoneInfo instance.
        /// </summary>
        public static Context Convert(TerminalContext Tbase)
        {
            return new Context
            {
                CustomerID = Tbase.CustomerID,
                EnterpriseID = Tbase.EnterpriseID,
                DivisionID = Tbase.DivisionID,
                StoreID = Tbase.StoreID,
                Password = Tbase.Password,
                UserName = Tbase.UserName,
                UserID = Tbase.UserID,
                ProfitCenterID = Tbase.ProfitCenterID,
                TZInfo = Tbase.TZInfo,
                Region = Tbase.Region,
                Language = Tbase.Language,
            };
        }

        /// <summary>
        /// Adds the terminal values passed as arguments to the same copied fields.
        /// </summary>
        public static TerminalContext Convert(ContextBase Cbase, string AuthCode, int DeviceID, string UniqueID)
        {
            return new TerminalContext
            {
                AuthCode = AuthCode,
                DeviceId = DeviceID,
                UniqueID = UniqueID,
                CustomerID = Cbase.CustomerID,
                EnterpriseID = Cbase.EnterpriseID,
                DivisionID = Cbase.DivisionID,
                StoreID = Cbase.StoreID,
                Password = Cbase.Password,
                UserName = Cbase.UserName,
                UserID = Cbase.UserID,
                ProfitCenterID = Cbase.ProfitCenterID,
                TZInfo = Cbase.TZInfo,
                Region = Cbase.Region,
                Language = Cbase.Language,
            };
        }

        /// <summary>
        /// Performs the same copy as the TerminalContext overload, for any ContextBase. Which
        /// overload runs is fixed at compile time by the argument's declared type.
        /// </summary>
        public static Context Convert(ContextBase Tbase)
        {
            return new Context()
            {
                CustomerID = Tbase.CustomerID,
                EnterpriseID = Tbase.EnterpriseID,
                DivisionID = Tbase.DivisionID,
                StoreID = Tbase.StoreID,
                Password = Tbase.Password,
                UserName = Tbase.UserName,
                UserID = Tbase.UserID,
                ProfitCenterID = Tbase.ProfitCenterID,
                TZInfo = Tbase.TZInfo,
                Region = Tbase.Region,
                Language = Tbase.Language
            };
        } 
    }
}
