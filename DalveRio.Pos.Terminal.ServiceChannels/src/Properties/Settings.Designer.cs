namespace DalveRio.Pos.Terminal.ServiceChannels.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "14.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Configuration.ApplicationSettingsGroup", "14.0.0.0")]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/DalveRio/WebServices/eRevelationTerminalWebServices/TWSAuthentic" +
            "ation.asmx")]
        public string DalveRio_Pos_Terminal_ServiceProviders_TwsAuthenticationService_TWSAuthentication {
            get {
                return ((string)(this["DalveRio_Pos_Terminal_ServiceProviders_TwsAuthenticationService_TWSAuthentication"]));
            }
        }
    }
}
