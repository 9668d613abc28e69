namespace DalveRio.Pos.Terminal.ServiceChannels.TwsAuthenticationService {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1586.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="TWSAuthenticationSoap", Namespace="http://localhost/DalveRio/WebServices/eRevelationTerminalWebServices/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ContextBase))]
    public class TWSAuthentication : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback TWSGetClientSiteContextOperationCompleted;
        
        private System.Threading.SendOrPostCallback TWSGetStoreContextOperationCompleted;
        
        private System.Threading.SendOrPostCallback TWSAuthenticateOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public TWSAuthentication() {
            this.Url = global::DalveRio.Pos.Terminal.ServiceChannels.Properties.Settings.Default.DalveRio_Pos_Terminal_ServiceProviders_TwsAuthenticationService_TWSAuthentication;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        /// <remarks/>
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event TWSGetClientSiteContextCompletedEventHandler TWSGetClientSiteContextCompleted;
        
        /// <remarks/>
        public event TWSGetStoreContextCompletedEventHandler TWSGetStoreContextCompleted;
        
        /// <remarks/>
        public event TWSAuthenticateCompletedEventHandler TWSAuthenticateCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/DalveRio/WebServices/eRevelationTerminalWebServices/TWSGetC" +
            "lientSiteContext", RequestNamespace="http://localhost/DalveRio/WebServices/eRevelationTerminalWebServices/", ResponseNamespace="http://localhost/DalveRio/WebServices/eRevelationTerminalWebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TerminalContext TWSGetClientSiteContext(string Username, string Password) {
            object[] results = this.Invoke("TWSGetClientSiteContext", new object[] {
                        Username,
                        Password});
            return ((TerminalContext)(results[0]));
        }
        
        /// <remarks/>
        public void TWSGetClientSiteContextAsync(string Username, string Password) {
            this.TWSGetClientSiteContextAsync(Username, Password, null);
        }
        
        /// <remarks/>
        public void TWSGetClientSiteContextAsync(string Username, string Password, object userState) {
            if ((this.TWSGetClientSiteContextOperationCompleted == null)) {
                this.TWSGetClientSiteContextOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTWSGetClientSiteContextOperationCompleted);
            }
            this.InvokeAsync("TWSGetClientSiteContext", new object[] {
                        Username,
                        Password}, this.TWSGetClientSiteContextOperationCompleted, userState);
        }
        
        private void OnTWSGetClientSiteContextOperationCompleted(object arg) {
            if ((this.TWSGetClientSiteContextCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TWSGetClientSiteContextCompleted(this, new TWSGetClientSiteContextCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/DalveRio/WebServices/eRevelationTerminalWebServices/TWSGetS" +
            "toreContext", RequestNamespace="http://localhost/DalveRio/WebServices/eRevelationTerminalWebServices/", ResponseNamespace="http://localhost/DalveRio/WebServices/eRevelationTerminalWebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Context TWSGetStoreContext(string credentialA, string credentialB) {
            object[] results = this.Invoke("TWSGetStoreContext", new object[] {
                        credentialA,
                        credentialB});
            return ((Context)(results[0]));
        }
        
        /// <remarks/>
        public void TWSGetStoreContextAsync(string credentialA, string credentialB) {
            this.TWSGetStoreContextAsync(credentialA, credentialB, null);
        }
        
        /// <remarks/>
        public void TWSGetStoreContextAsync(string credentialA, string credentialB, object userState) {
            if ((this.TWSGetStoreContextOperationCompleted == null)) {
                this.TWSGetStoreContextOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTWSGetStoreContextOperationCompleted);
            }
            this.InvokeAsync("TWSGetStoreContext", new object[] {
                        credentialA,
                        credentialB}, this.TWSGetStoreContextOperationCompleted, userState);
        }
        
        private void OnTWSGetStoreContextOperationCompleted(object arg) {
            if ((this.TWSGetStoreContextCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TWSGetStoreContextCompleted(this, new TWSGetStoreContextCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/DalveRio/WebServices/eRevelationTerminalWebServices/TWSAuthe" +
            "nticate", RequestNamespace="http://localhost/DalveRio/WebServices/eRevelationTerminalWebServices/", ResponseNamespace="http://localhost/DalveRio/WebServices/eRevelationTerminalWebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool TWSAuthenticate(string credentialA, string credentialB) {
            object[] results = this.Invoke("TWSAuthenticate", new object[] {
                        credentialA,
                        credentialB});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void TWSAuthenticateAsync(string credentialA, string credentialB) {
            this.TWSAuthenticateAsync(credentialA, credentialB, null);
        }
        
        /// <remarks/>
        public void TWSAuthenticateAsync(string credentialA, string credentialB, object userState) {
            if ((this.TWSAuthenticateOperationCompleted == null)) {
                this.TWSAuthenticateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTWSAuthenticateOperationCompleted);
            }
            this.InvokeAsync("TWSAuthenticate", new object[] {
                        credentialA,
                        credentialB}, this.TWSAuthenticateOperationCompleted, userState);
        }
        
        private void OnTWSAuthenticateOperationCompleted(object arg) {
            if ((this.TWSAuthenticateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TWSAuthenticateCompleted(this, new TWSAuthenticateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://localhost/DalveRio/WebServices/eRevelationTerminalWebServices/")]
    public class TerminalContext : ContextBase {
        
        private int deviceIdField;
        
        private string authCodeField;
        
        private string uniqueIDField;
        
        /// <remarks/>
        public int DeviceId {
            get {
                return this.deviceIdField;
            }
            set {
                this.deviceIdField = value;
            }
        }
        
        /// <remarks/>
        public string AuthCode {
            get {
                return this.authCodeField;
            }
            set {
                this.authCodeField = value;
            }
        }
        
        /// <remarks/>
        public string UniqueID {
            get {
                return this.uniqueIDField;
            }
            set {
                this.uniqueIDField = value;
            }
        }
    }
}
