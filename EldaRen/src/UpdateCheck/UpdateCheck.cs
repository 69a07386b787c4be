using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

// 
// Client proxy of the update-check web service (UpdateCheck.asmx).
// 
#pragma warning disable 1591

namespace EldaRen.UpdateCheck {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="UpdateCheckSoap", Namespace="http://tempuri.org/")]
    public class UpdateCheck : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback IsNewVersionAvailableExpressOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNewVersionDownloadUrlExpressOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNewVersionDownloadUrlOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public UpdateCheck() {
            this.Url = global::EldaRen.Properties.Settings.Default.EldaRen_UpdateCheck_UpdateCheck;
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
        public event IsNewVersionAvailableExpressCompletedEventHandler IsNewVersionAvailableExpressCompleted;
        
        /// <remarks/>
        public event GetNewVersionDownloadUrlExpressCompletedEventHandler GetNewVersionDownloadUrlExpressCompleted;
        
        /// <remarks/>
        public event GetNewVersionDownloadUrlCompletedEventHandler GetNewVersionDownloadUrlCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IsNewVersionAvailableExpress", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsNewVersionAvailableExpress(string version) {
            object[] results = this.Invoke("IsNewVersionAvailableExpress", new object[] {
                        version});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void IsNewVersionAvailableExpressAsync(string version, object userState) {
            if ((this.IsNewVersionAvailableExpressOperationCompleted == null)) {
                this.IsNewVersionAvailableExpressOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsNewVersionAvailableExpressOperationCompleted);
            }
            this.InvokeAsync("IsNewVersionAvailableExpress", new object[] {
                        version}, this.IsNewVersionAvailableExpressOperationCompleted, userState);
        }
        
        private void OnIsNewVersionAvailableExpressOperationCompleted(object arg) {
            if ((this.IsNewVersionAvailableExpressCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsNewVersionAvailableExpressCompleted(this, new IsNewVersionAvailableExpressCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetNewVersionDownloadUrlExpress", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetNewVersionDownloadUrlExpress() {
            object[] results = this.Invoke("GetNewVersionDownloadUrlExpress", new object[0]);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetNewVersionDownloadUrlExpressAsync() {
            this.GetNewVersionDownloadUrlExpressAsync(null);
        }
        
        /// <remarks/>
        public void GetNewVersionDownloadUrlExpressAsync(object userState) {
            if ((this.GetNewVersionDownloadUrlExpressOperationCompleted == null)) {
                this.GetNewVersionDownloadUrlExpressOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNewVersionDownloadUrlExpressOperationCompleted);
            }
            this.InvokeAsync("GetNewVersionDownloadUrlExpress", new object[0], this.GetNewVersionDownloadUrlExpressOperationCompleted, userState);
        }
        
        private void OnGetNewVersionDownloadUrlExpressOperationCompleted(object arg) {
            if ((this.GetNewVersionDownloadUrlExpressCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNewVersionDownloadUrlExpressCompleted(this, new GetNewVersionDownloadUrlExpressCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetNewVersionDownloadUrl", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetNewVersionDownloadUrl() {
            object[] results = this.Invoke("GetNewVersionDownloadUrl", new object[0]);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetNewVersionDownloadUrlAsync() {
            this.GetNewVersionDownloadUrlAsync(null);
        }
        
        /// <remarks/>
        public void GetNewVersionDownloadUrlAsync(object userState) {
            if ((this.GetNewVersionDownloadUrlOperationCompleted == null)) {
                this.GetNewVersionDownloadUrlOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNewVersionDownloadUrlOperationCompleted);
            }
            this.InvokeAsync("GetNewVersionDownloadUrl", new object[0], this.GetNewVersionDownloadUrlOperationCompleted, userState);
        }
        
        private void OnGetNewVersionDownloadUrlOperationCompleted(object arg) {
            if ((this.GetNewVersionDownloadUrlCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNewVersionDownloadUrlCompleted(this, new GetNewVersionDownloadUrlCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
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
}

#pragma warning restore 1591
