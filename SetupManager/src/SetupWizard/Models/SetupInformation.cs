/*
 * Holds every answer collected while the setup wizard runs, in one shared instance created when
 * the type is first used. The login page fills the server and credentials, and context selection
 * fills the enterprise and store ids. SetupContextDetail stores the resolved context and builds
 * the two web-service clients from its credentials. On a POS application server the constructor
 * presets an interface-server profile before any page runs.
 */
namespace SetupManager.SetupWizard.Models
{
    using System.Collections.Generic;
    using DalveRio.TWS.ConnectManagement;
    using System;
    using DalveRio.Pos.Terminal.ServiceChannels.Csi.Clients;
    using DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos;
    using DalveRio.Pos.Utilities;
    using DalveRio.Pos.Utilities.Configuration;

    public class SetupInformation
    {
        #region Constructor

        /// <summary>
        /// The constructor is private, so the static Instance below is the only object; the
        /// app-server check runs once, at type initialisation.
        /// </summary>
        private SetupInformation()
        {
            ConnectManager = new ConnectManager();

            IsRunningOnAppServer = OperatingSystemUtility.Instance.IsPosApplicatonServer;

            if (IsRunningOnAppServer)
            {
                ProfileType = ProfileTypeDto.InterfaceServer;
                // A fixed profile with Id 0 for application servers, built locally instead of
                // being chosen from Profiles.
                Profile = new ProfileDto {Id = 0, Name = "APPSERVER", Type = ProfileTypeDto.InterfaceServer};
                ProfileIniParser = new ProfileIniFileParser();
            }
        }

        #endregion

        public static SetupInformation Instance { get; } = new SetupInformation();

        public bool PerformUpgrade { get; set; }

        public bool AutoLaunchConfirmationPage { get; set; }

        public int SelectedCustomerId { get; set; }

        public int SelectedEnterpriseId { get; set; }

        public int SelectedStoreId { get; set; }

        public string WebServer { get; set; }
        public bool UseSsl { get; set; }
        public string BaseServerUrl => $"{(UseSsl ? "https://" : "http://")}{WebServer}";

        public ContextLoginType LoginType { get; set; }

        public string LoginUsername { get; set; }

        public string LoginPassword { get; set; }

        public List<Context> UserContexts { get; set; }

        public ContextDetail ContextDetail { get; private set; }
        public Version SelectedVersion { get; set; }
        public List<Version> Versions { get; set; }
        public ProfileConfigurationClient ProfileClient { get; private set; }
        public TerminalConfigurationClient TerminalConfigurationClient { get; private set; }

        /// <summary>
        /// Both clients receive WebServer and UseSsl as they are at this call, so changing either
        /// afterwards needs another call before the clients use the new values.
        /// </summary>
        public void SetupProxyClients(string twsUsername, string twsPassword)
        {
            this.ProfileClient = new ProfileConfigurationClient(WebServer, UseSsl, twsUsername, twsPassword);
            this.TerminalConfigurationClient = new TerminalConfigurationClient(WebServer, UseSsl, twsUsername, twsPassword);
        }

        /// <summary>
        /// Must run before ProfileClient or TerminalConfigurationClient is used, since both stay
        /// null until this or SetupProxyClients is called.
        /// </summary>
        public void SetupContextDetail(ContextDetail contextDetail)
        {
            ContextDetail = contextDetail;
            SetupProxyClients(contextDetail.TwsUsername, contextDetail.TwsPassword);
        }

        public ConnectManager ConnectManager { get; set; }
        public ProfileTypeDto ProfileType { get; set; }
        public List<ProfileDto> Profiles { get; set; }
        public ProfileDto Profile { get; set; }
        public ProfileIniFileParser ProfileIniParser { get; set; }
        public TerminalDto Terminal { get; set; }
        public List<TerminalDto> Terminals { get; set; }
        public ProfitCenterDto ProfitCenter { get; set; }
        public List<ProfitCenterDto> ProfitCenters { get; set; }
        public string DeviceId { get; set; }
        public bool IsRunningOnAppServer { get; set; }
        public bool DoSetupManagerReboot { get; set; }
        public bool IsSetupSuccessful { get; set; }
        public string ErrorMessage { get; set; }

        /// <summary>
        /// True only when both ids are positive; SelectedCustomerId is not part of the check.
        /// </summary>
        public bool ContextSelected => SelectedStoreId > 0 && SelectedEnterpriseId > 0;
    }
}
