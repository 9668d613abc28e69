using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace DalveRio.Pos.Terminal.WebReference.TerminalConfiguration {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="TerminalConfigurationSoap", Namespace="http://localhost/DalveRio/WebServices/eRevelationTerminalWebServices/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ValidatableBase))]
    public partial class TerminalConfiguration : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback DownloadImageFileOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public TerminalConfiguration() {
            this.Url = "http://localhost:2075/DalveRio/WebServices/eRevelationTerminalWebServices/TerminalConfiguration.asmx";
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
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
        public event DownloadImageFileCompletedEventHandler DownloadImageFileCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/DalveRio/WebServices/eRevelationTerminalWebServices/DownloadImageFile", RequestNamespace="http://localhost/DalveRio/WebServices/eRevelationTerminalWebServices/", ResponseNamespace="http://localhost/DalveRio/WebServices/eRevelationTerminalWebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ImageLibraryItem DownloadImageFile(int imageId, string username, string password) {
            object[] results = this.Invoke("DownloadImageFile", new object[] {
                        imageId,
                        username,
                        password});
            return ((ImageLibraryItem)(results[0]));
        }
        
        /// <remarks/>
        public void DownloadImageFileAsync(int imageId, string username, string password) {
            this.DownloadImageFileAsync(imageId, username, password, null);
        }
        
        /// <remarks/>
        public void DownloadImageFileAsync(int imageId, string username, string password, object userState) {
            if ((this.DownloadImageFileOperationCompleted == null)) {
                this.DownloadImageFileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDownloadImageFileOperationCompleted);
            }
            this.InvokeAsync("DownloadImageFile", new object[] {
                        imageId,
                        username,
                        password}, this.DownloadImageFileOperationCompleted, userState);
        }
        
        private void OnDownloadImageFileOperationCompleted(object arg) {
            if ((this.DownloadImageFileCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DownloadImageFileCompleted(this, new DownloadImageFileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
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
            if (wsUri.Port >= 1024 && string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0) {
                return true;
            }
            return false;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://localhost/DalveRio/WebServices/eRevelationTerminalWebServices/")]
    public partial class ImageLibraryItem : ValidatableBase {
        
        private int idField;
        
        private string nameField;
        
        private int enterpriseIDField;
        
        private byte[] imageField;
        
        /// <remarks/>
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public int EnterpriseID {
            get {
                return this.enterpriseIDField;
            }
            set {
                this.enterpriseIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] Image {
            get {
                return this.imageField;
            }
            set {
                this.imageField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ImageLibraryItem))]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://localhost/DalveRio/WebServices/eRevelationTerminalWebServices/")]
    public abstract partial class ValidatableBase {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DownloadImageFileCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal DownloadImageFileCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public ImageLibraryItem Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ImageLibraryItem)(this.results[0]));
            }
        }
    }
}
