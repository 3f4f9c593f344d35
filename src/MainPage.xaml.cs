/*
 * Looks up a US zip code through a SOAP service and a geocoding service, and can fill the zip box
 * from the phone's position. Settings in isolated storage decide, through a consent prompt on
 * first run, whether location is used; that choice shows or hides button2 and starts or stops the
 * watcher. Position events land in curLat and curLong, button2 reverse-geocodes them into a postal
 * code and a formatted address, and button1 then sends the zip to the lookup service and the
 * address or zip to the geocoder. The geocoder's coordinates are kept in latitude and longitude,
 * which the map link passes on as query values. Service clients are made in the Loaded handler, so
 * both buttons rely on it having run.
 */
using System;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Device.Location;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using PhoneApp2.ServiceReference2;
using PhoneApp2.GeocodeService;

namespace PhoneApp2
{
    public partial class MainPage : PhoneApplicationPage
    {
        /// <summary>
        /// Created in the Loaded handler; its completion event feeds
        /// zipService_GetInfoByZIPCompleted.
        /// </summary>
        private USZipSoapClient zipService;
        /// <summary>
        /// Coordinates of the first United States geocode result; they stay 0 until a geocode
        /// succeeds, and the map link sends them as they are.
        /// </summary>
        public Double latitude;
        public Double longitude;
        /// <summary>
        /// Last position reported by the watcher, used as the reverse-geocode point and for the ad
        /// control.
        /// </summary>
        public Double curLat;
        public Double curLong;
        private  GeocodeServiceClient geocodeService;


        /// <summary>
        /// Watcher events can arrive off the UI thread, so the handling is queued onto the
        /// dispatcher before it touches textBlock4.
        /// </summary>
        void watcher_StatusChanged(object sender, GeoPositionStatusChangedEventArgs e)
        {
            Deployment.Current.Dispatcher.BeginInvoke(() => MyStatusChanged(e));
        }


        /// <summary>
        /// Values in this store may be the string "false" written by checkSettings or a boxed bool
        /// written elsewhere, which is why every read goes through ToString and bool.Parse.
        /// </summary>
        private IsolatedStorageSettings settingsHelper = IsolatedStorageSettings.ApplicationSettings;
        public MainPage()
        {
            // checkSettings returns false on the first run or while the prompt has not been
            // accepted, so the prompt repeats until the user presses OK.
            if (!checkSettings())
            {
                MessageBoxResult result = MessageBox.Show("Some features of Zip Code Locator need your location to function correctly.If you don't want to allow access to your location, you can disable it in the setting page. By Clicking OK, you allow Zip Code Locator to use your location.");
                // Only an OK result stores the flags; both are set, so the prompt is not shown
                // again and location starts enabled.
                if (result == MessageBoxResult.OK)
                {
                    settingsHelper["ZipCodeMessageShown"] = true;
                    settingsHelper["ZipCodeLocationEnabled"] = true;
                }
            }

            InitializeComponent();
            // Read after the prompt so that a fresh acceptance already shows button2; "True" and
            // "false" both parse because bool.Parse ignores case.
            if (bool.Parse(settingsHelper["ZipCodeLocationEnabled"].ToString()))
            {
                button2.Visibility = Visibility.Visible;
            }
            else
                button2.Visibility = Visibility.Collapsed;

        
            // Checked once at construction; with no network both lookup buttons stay disabled,
            // since no later code here enables them.
            if (!System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable())
            {
               

                textBlock4.Text = "No internet Connection is available. Please try again later";
                textBlock4.Visibility = Visibility.Visible;
                button2.IsEnabled = false;
                button1.IsEnabled = false;


            }
            else
            {
                textBlock4.Text = "";
                textBlock4.Visibility = Visibility.Collapsed;
                button1.IsEnabled = true;
                button2.IsEnabled = true;

            }



        }
        
        /// <summary>
        /// Makes sure both keys exist, seeding the string "false", and reports whether the consent
        /// prompt was already accepted; a missing ZipCodeMessageShown means first run and returns
        /// false without reading it.
        /// </summary>
        private bool checkSettings()
        {


            if (!settingsHelper.Contains("ZipCodeLocationEnabled"))
            {
                settingsHelper.Add("ZipCodeLocationEnabled", "false");

            }
            if (!settingsHelper.Contains("ZipCodeMessageShown"))
            {
                settingsHelper.Add("ZipCodeMessageShown", "false");

                return false;

            }
            else
            {
                return bool.Parse(settingsHelper["ZipCodeMessageShown"].ToString());
            }
        }
      

        /// <summary>
        /// Both requests start from the same text; MakeGeocodeRequest reads address before it is
        /// cleared here, so an address from the last reverse geocode is used for one geocode only.
        /// </summary>
        private void button1_Click(object sender, RoutedEventArgs e)
        {
             zipService.GetInfoByZIPAsync(textBox1.Text);
             textBlock4.Visibility = Visibility.Collapsed;
            MakeGeocodeRequest();
             address = null;

        }

        /// <summary>
        /// Expects a result element holding NewDataSet/Table with STATE, CITY and AREA_CODE
        /// children; a missing Table means the zip was not found.
        /// </summary>
        void zipService_GetInfoByZIPCompleted(object sender, GetInfoByZIPCompletedEventArgs e)
        {
            try
            {
                // Result rethrows any service error, and a missing NewDataSet or field gives a
                // null reference; both land in the catch and show the service message.
                System.Xml.Linq.XElement result = e.Result;
                System.Xml.Linq.XElement firstNode = result.Element("NewDataSet");
                System.Xml.Linq.XElement secondNode = firstNode.Element("Table");
                if (secondNode != null)
                {
                    System.Xml.Linq.XElement state = secondNode.Element("STATE");
                    System.Xml.Linq.XElement city = secondNode.Element("CITY");

                    System.Xml.Linq.XElement areaCode = secondNode.Element("AREA_CODE");
                    textBlock1.Text = "State            : " + state.Value;
                    textBlock2.Text = "City              : " + city.Value;
                    textBlock3.Text = "Area Code   : (" + areaCode.Value + ")";
                }
                else
                {
                    textBlock4.Text = "Please enter a valid US zip code.";
                    textBlock4.Visibility = Visibility.Visible;
                }
            }
            catch (Exception)
            {
                textBlock4.Text = "Service not available, please try again later.";
                textBlock4.Visibility = Visibility.Visible;
            }
        }
        


        /// <summary>
        /// Only the Disabled status changes the page, setting the text of textBlock4; the other
        /// states need no action.
        /// </summary>
        private void MyStatusChanged(GeoPositionStatusChangedEventArgs e)
        {
            switch (e.Status)
            {
                case GeoPositionStatus.Disabled:
                    {

                        // The Location Service is disabled or unsupported; the message chosen
                        // depends on whether permission was denied.
                        if (watcher.Permission == GeoPositionPermission.Denied)
                        {
                            textBlock4.Text = "Please enable location services to use this feature";
                        }
                        else
                        {
                            textBlock4.Text = "Location is not functioning on this device.";

                        }

                        break;
                    }
                case GeoPositionStatus.Initializing:
                    // Location is working.
                    break;
                case GeoPositionStatus.NoData:
                    break;
                case GeoPositionStatus.Ready:
                    // Location is working.
                    break;
            }
        }



        void watcher_PositionChanged(object sender, GeoPositionChangedEventArgs<GeoCoordinate> e)
        {
            Deployment.Current.Dispatcher.BeginInvoke(() => MyPositionChanged(e));
        }


        /// <summary>
        /// Only stores the coordinates; nothing is requested until button2 is pressed, so the
        /// reverse geocode uses whatever position came last, or 0,0 before any.
        /// </summary>
        private void MyPositionChanged(GeoPositionChangedEventArgs<GeoCoordinate> e)
        {


            try
            {
                curLat = e.Position.Location.Latitude;
                curLong = e.Position.Location.Longitude;
            }
            catch (Exception)
            {

                textBlock4.Text = "Service not available, please try again later.";
                textBlock4.Visibility = Visibility.Visible;
            }



        }

        private void PhoneApplicationPage_Loaded(object sender, RoutedEventArgs e)
        {

            // Starts the watcher only while "ZipCodeLocationEnabled" is set, and stops it otherwise.
            if (bool.Parse(settingsHelper["ZipCodeLocationEnabled"].ToString()))
                initializeWatcher();
            else if (watcher != null)
                watcher.Stop();


           // Each load makes new clients, so the completion handler is attached to a fresh client
           // and never twice to the same one.
           zipService = new USZipSoapClient();
         
            // The argument names an endpoint configuration entry for the geocoder.
            geocodeService = new GeocodeServiceClient("BasicHttpBinding_IGeocodeService");
            
            zipService.GetInfoByZIPCompleted += new EventHandler<GetInfoByZIPCompletedEventArgs>(zipService_GetInfoByZIPCompleted);

            // Repeats the constructor's check so that a change made on the settings page shows
            // when this page loads again.
            if (bool.Parse(settingsHelper["ZipCodeLocationEnabled"].ToString()))
            {
                button2.Visibility = Visibility.Visible;
            }
            else
                button2.Visibility = Visibility.Collapsed;
        }




        /// <summary>
        /// Creates and wires the watcher once and reuses it afterwards; Start runs on every call,
        /// including ones that find it already made.
        /// </summary>
        private void initializeWatcher()
        {

            if (watcher == null)
            {
                watcher = new GeoCoordinateWatcher(GeoPositionAccuracy.Default);
                watcher.StatusChanged += new EventHandler<GeoPositionStatusChangedEventArgs>(watcher_StatusChanged);
                watcher.PositionChanged += new EventHandler<GeoPositionChangedEventArgs<GeoCoordinate>>(watcher_PositionChanged);
            }
            watcher.Start();
        }

        private GeoCoordinateWatcher watcher=null;
        /// <summary>
        /// The message is hidden once the request has been sent; the answer arrives later in
        /// geocodeService_ReverseGeocodeCompleted.
        /// </summary>
        private void button2_Click(object sender, RoutedEventArgs e)
        {

            try
            {
                MakeReverseGeocodeRequest();
                textBlock4.Visibility = Visibility.Collapsed;
            }
            catch (Exception ex)
            {
                textBlock4.Text = ex.Message;
            }
        }
        //create your own Key see http://msdn.microsoft.com/en-us/library/ff428642.aspx for details	
        static string key = "YOUR_BING_MAPS_KEY";


        /// <summary>
        /// Sends the stored reverse-geocode address when there is one, else the zip text; the
        /// answer is handled in geocodeService_GeocodeCompleted.
        /// </summary>
        private void MakeGeocodeRequest()
        {
            GeocodeRequest request = new GeocodeRequest();
            request.Credentials = new Credentials();
            
                      request.Credentials.ApplicationId =key;
            // Removed first, so the handler is added once.
            geocodeService.GeocodeCompleted -= geocodeService_GeocodeCompleted;
            geocodeService.GeocodeCompleted += new EventHandler<GeocodeService.GeocodeCompletedEventArgs>(geocodeService_GeocodeCompleted);
            if(address!=null)
            {
            request.Query = address;
            }
            else
            {
                request.Query = textBox1.Text;
            }
            geocodeService.GeocodeAsync(request);
        }

        private string address=null;

        /// <summary>
        /// Only the first result counts, and only when its country is "United States"; otherwise
        /// latitude and longitude keep their earlier values, so the map may show an older place.
        /// </summary>
        void geocodeService_GeocodeCompleted(object sender, GeocodeCompletedEventArgs e)
        {
            try
            {
                GeocodeResponse response = e.Result;
                if (response.Results.Count > 0)
                    if (response.Results[0].Address.CountryRegion == "United States")
                    {
                        latitude =     response.Results[0].Locations[0].Latitude;
                        longitude =response.Results[0].Locations[0].Longitude;

               
                    }
                

    

            }
            catch (Exception)
            {
                textBlock4.Text = "Service not available, please try again later.";
                textBlock4.Visibility = Visibility.Visible;
            }
        }
        

        /// <summary>
        /// Builds the query from curLat and curLong as they are now; the Start call does not wait
        /// for a new fix.
        /// </summary>
        private void MakeReverseGeocodeRequest()
        {
            string message = "";
            try
            {
              

                watcher.Start();
              
            ReverseGeocodeRequest reverseGeocodeRequest = new ReverseGeocodeRequest();
            reverseGeocodeRequest.Credentials = new Credentials();
            reverseGeocodeRequest.Credentials.ApplicationId = key;

            PhoneApp2.GeocodeService.Location point = new PhoneApp2.GeocodeService.Location();
            point.Latitude = curLat;
            point.Longitude = curLong;
            reverseGeocodeRequest.Location = point;
            
            
            geocodeService.ReverseGeocodeCompleted -= geocodeService_ReverseGeocodeCompleted;
            geocodeService.ReverseGeocodeCompleted += new EventHandler<ReverseGeocodeCompletedEventArgs>(geocodeService_ReverseGeocodeCompleted);
            
            
            geocodeService.ReverseGeocodeAsync(reverseGeocodeRequest);
            }
            catch (Exception ex)
            {   
                message = "An exception occurred: " + ex.Message;
            }
        }

        /// <summary>
        /// Fills the zip box and sets address for the next button1 press, which then geocodes that
        /// address instead of the zip text.
        /// </summary>
        void geocodeService_ReverseGeocodeCompleted(object sender, ReverseGeocodeCompletedEventArgs e)
        {
            try
            {
                GeocodeResponse response = e.Result;
                if (response.Results.Count > 0)
                {
                    String postalCode = response.Results[0].Address.PostalCode;
                    // Cuts the postal code at its last hyphen, e.g. "98052-6399" becomes "98052";
                    // a code without a hyphen is kept whole.
                    if (postalCode.Contains("-"))
                    {
                        postalCode = postalCode.Substring(0, postalCode.LastIndexOf("-"));
                    }

                    textBox1.Text = postalCode;

                    AdvertControl.Latitude = curLat;
                    AdvertControl.Longitude = curLong;
                    address = response.Results[0].Address.FormattedAddress;
                }
                else
                {
                    textBlock4.Text = "Please turn on location services and try again.";
                    textBlock4.Visibility = Visibility.Visible;
                }
            }
            catch (Exception)
            {
                textBlock4.Text = "Service not available, please try again later.";
                textBlock4.Visibility = Visibility.Visible;
            }
        }

        private void PhoneApplicationPage_Loaded_1(object sender, RoutedEventArgs e)
        {

        }

        private void HyperlinkButton_Click_1(object sender, RoutedEventArgs e)
        {
            NavigationService.Navigate(new Uri("/Map.xaml?lat=" + latitude.ToString() + "&long=" + longitude.ToString(), UriKind.Relative));
            
        }





        /// <summary>
        /// Navigates to the settings page, whose changes the Loaded handler here reads again.
        /// </summary>
        private void hyperlinkButton1_Click(object sender, RoutedEventArgs e)
        {

            NavigationService.Navigate(new Uri("/settings.xaml", UriKind.Relative));


        }
    }
}
