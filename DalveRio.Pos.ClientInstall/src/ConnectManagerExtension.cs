/*
 * Copies a CSI ContextDetail onto a ConnectManager in one call, overwriting each assigned property
 * with the context's value. Nothing is compared or checked first, so empty or null values in the
 * context replace whatever the manager held before.
 */
using DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos;
using DalveRio.TWS.ConnectManagement;

namespace DalveRio.Pos.ClientInstall
{
    /// <summary>
    /// Extension of the CSI ContextDetail to ConnectManager 
    /// </summary>
    public static class ConnectManagerExtension
    {
        /// <summary>
        /// Updates the ConnectManager with the information from the ContextDetail
        /// </summary>
        public static void UpdateConnectManager(this ConnectManager connectManager, ContextDetail contextDetail)
        {
            // The TWS username and password go into CredentialA and CredentialB.
            connectManager.CredentialA = contextDetail.TwsUsername;
            connectManager.CredentialB = contextDetail.TwsPassword;
            connectManager.CdnUrl = contextDetail.CdnUrl;
            connectManager.AuthCode = contextDetail.StoreAuthCode;
            connectManager.CurrencyDecimalDigits = contextDetail.CurrencyDecimalDigits;

            // Each level of the enterprise, division and store hierarchy is copied as a name and
            // its id together.
            connectManager.Enterprise = contextDetail.EnterpriseName;
            connectManager.EnterpriseId = contextDetail.EnterpriseId;
            connectManager.Division = contextDetail.DivisionName;
            connectManager.DivisionId = contextDetail.DivisionId;
            connectManager.Store = contextDetail.StoreName;
            connectManager.StoreId = contextDetail.StoreId;
            // The manager keeps the tenant id as text, so it gets the ToString form of the context
            // value.
            connectManager.TenantId = contextDetail.TenantId.ToString();
            connectManager.ContextId = contextDetail.ContextId;
            connectManager.PlatformUrl = contextDetail.PlatformUrl;
            connectManager.PlatformApiKey = contextDetail.PlatformApiKey;
            connectManager.UsePlatformContextId = contextDetail.UsePlatformContextId;
            connectManager.PlatformContextId = contextDetail.PlatformContextId;
            connectManager.PreventUpgrade = contextDetail.PreventUpgrade;
        }
    }
}
