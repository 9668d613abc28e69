namespace DalveRio.Pos.Terminal.ServiceChannels.TwsAuthenticationService {
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TerminalContext))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Context))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://localhost/DalveRio/WebServices/eRevelationTerminalWebServices/")]
    public partial class ContextBase {
        public string UserName;
        public string Password;
        public int UserID;
        public string Region;
        public bool IsLDAPEnabled;
        public string PasswordMgmtURL;
        public bool IsASPEnvironment;
        public string AssemblyVersion;
        public int CustomerID;
        public int EnterpriseID;
        public int EnterpriseType;
        public int DivisionID;
        public int ParentEnterpriseID;
        public int StoreID;
        public string StoreAuthCode;
        public string StoreTaxNo;
        public int CurrencyDecimalDigits;
        public string[] SupportedLanguages;
        public int ProfitCenterID;
        public bool IsSSOEnabled;
        public string Language;
        public int TenantId;
        public string ContextId;
        public string PlatformApiKey;
        public string UsePlatformContextId;
        public string PlatformContextId;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://localhost/DalveRio/WebServices/eRevelationTerminalWebServices/")]
    public partial class Context : ContextBase {
        public bool UDAdmin;
        public bool EntAdmin;
        public string CustomerOU;
        public string CustomerName;
        public string EnterpriseOU;
        public string EnterpriseName;
        public string EnterpriseDateTimeInfo;
        public string EnterpriseCurrencyInfo;
        public string DivisionOU;
        public string DivisionName;
        public string LoggedInUserName;
        public string DataName;
        public string StoreOU;
        public string StoreName;
        public string StoreCdnUrl;
        public bool PreventUpgrade;
        public string[] EnterpriseLanguages;
        public AllowOverrideControlSummary[] EntAllowOverrideControls;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://localhost/DalveRio/WebServices/eRevelationTerminalWebServices/")]
    public partial class AllowOverrideControlSummary {
        public bool AllowOverrideFlag;
        public int FormId;
        public int ControlId;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1586.0")]
    public delegate void TWSGetClientSiteContextCompletedEventHandler(object sender, TWSGetClientSiteContextCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1586.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class TWSGetClientSiteContextCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal TWSGetClientSiteContextCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public TerminalContext Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((TerminalContext)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1586.0")]
    public delegate void TWSGetStoreContextCompletedEventHandler(object sender, TWSGetStoreContextCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1586.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class TWSGetStoreContextCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal TWSGetStoreContextCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public Context Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Context)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1586.0")]
    public delegate void TWSAuthenticateCompletedEventHandler(object sender, TWSAuthenticateCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1586.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class TWSAuthenticateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal TWSAuthenticateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
}
