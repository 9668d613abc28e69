/*
 * Fetches the store's context detail from the profile configuration service and copies the TWS
 * credentials, CDN URL, auth code and currency decimal digits onto the client connect manager,
 * which other tasks such as LssMigrationTask read.
 */
using System;
using DalveRio.Pos.Terminal.ServiceChannels.Csi.Clients;
using DalveRio.TWS.ConnectManagement;

namespace DalveRio.Pos.ClientInstall.Setup
{
    public class UpdateTwsConnectInformationTask : TaskItem
    {
        private readonly IProfileConfigurationClient _profileConfigurationClient;
        private readonly IClientConnectManager _connectManager;

        public UpdateTwsConnectInformationTask(IProfileConfigurationClient profileConfigurationClient, IClientConnectManager connectManager)
        {
            _profileConfigurationClient = profileConfigurationClient;
            _connectManager = connectManager;
        }

        public override string TaskName => "Updating TWS connection data";
        public override int MaximumProgressValue => 5;

        public override void ProcessTask()
        {
            // Progress restarts at 0 before the remote call.
            CurrentProgressValue = 0;
            CallOnProgressChange();

            try
            {
                Log.Info("Calling context detail API to get updated TWS connect data.");
                // If this call throws, no connect manager value has been changed yet.
                var ctx = _profileConfigurationClient.GetContextDetail();
                _connectManager.CredentialA = ctx.TwsUsername;
                _connectManager.CredentialB = ctx.TwsPassword;
                _connectManager.CdnUrl = ctx.CdnUrl;
                _connectManager.AuthCode = ctx.StoreAuthCode;
                _connectManager.CurrencyDecimalDigits = ctx.CurrencyDecimalDigits;
                CallOnProgressChange();
                // Only the user, CDN and decimals are logged; the password and auth code are left
                // out.
                Log.Info($"TWS connection settings updated:\nTWS user [{ctx.TwsUsername}]\nCDN [{ctx.CdnUrl}]\nImplied Decimals [{ctx.CurrencyDecimalDigits}]");
            }
            catch (Exception ex)
            {
                Log.Error("Failed to update TWS connecting information.", ex);
                // Both flags are cleared and the exception text becomes ErrorMessage, unlike
                // LssMigrationTask's connection failure, which sets both flags to true.
                IsSuccess = AllowContinue = false;
                ErrorMessage = ex.Message;
            }
        }
    }
}
