namespace PhoneApp2.ServiceReference2 {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.webserviceX.NET", ConfigurationName="ServiceReference2.USZipSoap")]
    public interface USZipSoap {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.webserviceX.NET/GetInfoByZIP", ReplyAction="*")]
        System.IAsyncResult BeginGetInfoByZIP(PhoneApp2.ServiceReference2.GetInfoByZIPRequest request, System.AsyncCallback callback, object asyncState);
        
        PhoneApp2.ServiceReference2.GetInfoByZIPResponse EndGetInfoByZIP(System.IAsyncResult result);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetInfoByZIP", WrapperNamespace="http://www.webserviceX.NET", IsWrapped=true)]
    public partial class GetInfoByZIPRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.webserviceX.NET", Order=0)]
        public string USZip;
    }
    
    // The body is mapped unwrapped, so that the result is the GetInfoByZIPResult element itself.
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetInfoByZIPResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetInfoByZIPResponse", Namespace="http://www.webserviceX.NET", Order=0)]
        public System.Xml.Linq.XElement GetInfoByZIPResult;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetInfoByZIPCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        public GetInfoByZIPCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Xml.Linq.XElement Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Xml.Linq.XElement)(this.results[0]));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetInfoByCityCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        public GetInfoByCityCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Xml.Linq.XElement Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Xml.Linq.XElement)(this.results[0]));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetInfoByStateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        public GetInfoByStateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Xml.Linq.XElement Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Xml.Linq.XElement)(this.results[0]));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetInfoByAreaCodeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        public GetInfoByAreaCodeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Xml.Linq.XElement Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Xml.Linq.XElement)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class USZipSoapClient : System.ServiceModel.ClientBase<PhoneApp2.ServiceReference2.USZipSoap> {
        
        public USZipSoapClient() : 
                base(new System.ServiceModel.BasicHttpBinding(), PhoneApp2.ClientConfig.Address("USZipSoap")) {
        }
        
        public event System.EventHandler<GetInfoByZIPCompletedEventArgs> GetInfoByZIPCompleted;
        
        private System.IAsyncResult OnBeginGetInfoByZIP(object[] inValues, System.AsyncCallback callback, object asyncState) {
            PhoneApp2.ServiceReference2.GetInfoByZIPRequest request = new PhoneApp2.ServiceReference2.GetInfoByZIPRequest();
            request.USZip = ((string)(inValues[0]));
            return base.Channel.BeginGetInfoByZIP(request, callback, asyncState);
        }
        
        private object[] OnEndGetInfoByZIP(System.IAsyncResult result) {
            return new object[] {
                    base.Channel.EndGetInfoByZIP(result).GetInfoByZIPResult};
        }
        
        private void OnGetInfoByZIPCompleted(object state) {
            if ((this.GetInfoByZIPCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetInfoByZIPCompleted(this, new GetInfoByZIPCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetInfoByZIPAsync(string USZip) {
            base.InvokeAsync(this.OnBeginGetInfoByZIP, new object[] {
                        USZip}, this.OnEndGetInfoByZIP, this.OnGetInfoByZIPCompleted, null);
        }
    }
}

#pragma warning restore 1591