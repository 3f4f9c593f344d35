namespace PhoneApp2.GeocodeService {
    using System.Runtime.Serialization;
    
    [DataContractAttribute(Namespace="http://dev.virtualearth.net/webservices/v1/common")]
    public partial class RequestBase {
        [DataMemberAttribute()]
        public Credentials Credentials { get; set; }
    }
    
    [DataContractAttribute(Namespace="http://dev.virtualearth.net/webservices/v1/geocode")]
    public partial class GeocodeRequest : RequestBase {
        [DataMemberAttribute()]
        public string Query { get; set; }
    }
    
    [DataContractAttribute(Namespace="http://dev.virtualearth.net/webservices/v1/geocode")]
    public partial class ReverseGeocodeRequest : RequestBase {
        [DataMemberAttribute()]
        public Location Location { get; set; }
    }
    
    [DataContractAttribute(Namespace="http://dev.virtualearth.net/webservices/v1/common")]
    public partial class Credentials {
        [DataMemberAttribute()]
        public string ApplicationId { get; set; }
    }
    
    [DataContractAttribute(Namespace="http://dev.virtualearth.net/webservices/v1/common")]
    public partial class Location {
        [DataMemberAttribute()]
        public double Latitude { get; set; }
        [DataMemberAttribute()]
        public double Longitude { get; set; }
    }
    
    [DataContractAttribute(Namespace="http://dev.virtualearth.net/webservices/v1/common")]
    public partial class GeocodeLocation : Location {
    }
    
    [DataContractAttribute(Namespace="http://dev.virtualearth.net/webservices/v1/geocode")]
    public partial class GeocodeResponse {
        [DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<GeocodeResult> Results { get; set; }
    }
    
    [DataContractAttribute(Namespace="http://dev.virtualearth.net/webservices/v1/common")]
    public partial class GeocodeResult {
        [DataMemberAttribute()]
        public Address Address { get; set; }
        [DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<GeocodeLocation> Locations { get; set; }
    }
    
    [DataContractAttribute(Namespace="http://dev.virtualearth.net/webservices/v1/common")]
    public partial class Address {
        [DataMemberAttribute()]
        public string CountryRegion { get; set; }
        [DataMemberAttribute()]
        public string FormattedAddress { get; set; }
        [DataMemberAttribute()]
        public string PostalCode { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://dev.virtualearth.net/webservices/v1/geocode/contracts", ConfigurationName="GeocodeService.IGeocodeService")]
    public interface IGeocodeService {
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.virtualearth.net/webservices/v1/geocode/contracts/IGeocodeService/Geocode", ReplyAction="http://dev.virtualearth.net/webservices/v1/geocode/contracts/IGeocodeService/GeocodeResponse")]
        System.IAsyncResult BeginGeocode(GeocodeRequest request, System.AsyncCallback callback, object asyncState);
        GeocodeResponse EndGeocode(System.IAsyncResult result);
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.virtualearth.net/webservices/v1/geocode/contracts/IGeocodeService/ReverseGeocode", ReplyAction="http://dev.virtualearth.net/webservices/v1/geocode/contracts/IGeocodeService/ReverseGeocodeResponse")]
        System.IAsyncResult BeginReverseGeocode(ReverseGeocodeRequest request, System.AsyncCallback callback, object asyncState);
        GeocodeResponse EndReverseGeocode(System.IAsyncResult result);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GeocodeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public GeocodeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        public GeocodeResponse Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((GeocodeResponse)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ReverseGeocodeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public ReverseGeocodeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        public GeocodeResponse Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((GeocodeResponse)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GeocodeServiceClient : System.ServiceModel.ClientBase<IGeocodeService> {
        public GeocodeServiceClient(string endpointConfigurationName) : 
                base(new System.ServiceModel.BasicHttpBinding(), PhoneApp2.ClientConfig.Address(endpointConfigurationName)) {
        }
        public event System.EventHandler<GeocodeCompletedEventArgs> GeocodeCompleted;
        private System.IAsyncResult OnBeginGeocode(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGeocode(((GeocodeRequest)(inValues[0])), callback, asyncState);
        }
        private object[] OnEndGeocode(System.IAsyncResult result) {
            return new object[] {
                    base.Channel.EndGeocode(result)};
        }
        private void OnGeocodeCompleted(object state) {
            if ((this.GeocodeCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GeocodeCompleted(this, new GeocodeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        public void GeocodeAsync(GeocodeRequest request) {
            base.InvokeAsync(this.OnBeginGeocode, new object[] {
                        request}, this.OnEndGeocode, this.OnGeocodeCompleted, null);
        }
        public event System.EventHandler<ReverseGeocodeCompletedEventArgs> ReverseGeocodeCompleted;
        private System.IAsyncResult OnBeginReverseGeocode(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginReverseGeocode(((ReverseGeocodeRequest)(inValues[0])), callback, asyncState);
        }
        private object[] OnEndReverseGeocode(System.IAsyncResult result) {
            return new object[] {
                    base.Channel.EndReverseGeocode(result)};
        }
        private void OnReverseGeocodeCompleted(object state) {
            if ((this.ReverseGeocodeCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ReverseGeocodeCompleted(this, new ReverseGeocodeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        public void ReverseGeocodeAsync(ReverseGeocodeRequest request) {
            base.InvokeAsync(this.OnBeginReverseGeocode, new object[] {
                        request}, this.OnEndReverseGeocode, this.OnReverseGeocodeCompleted, null);
        }
    }
}
