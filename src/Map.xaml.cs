/*
 * Shows a map centred on coordinates passed as "lat" and "long" query values, zoomed to level 10
 * with a pushpin at that point. Without both values the map keeps its default view.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using System.Device.Location;
using Microsoft.Maps.MapControl;
using Location = Microsoft.Maps.MapControl.Location;
namespace PhoneApp2
{
    public partial class map : PhoneApplicationPage
    {
        private double latitude;
        private double longitude;
        public map()
        {
            InitializeComponent();
        }


        protected override void OnNavigatedTo(System.Windows.Navigation.NavigationEventArgs e)
        {



            if (NavigationContext.QueryString.ContainsKey("lat") && NavigationContext.QueryString.ContainsKey("long"))
            {

                latitude = Convert.ToDouble(NavigationContext.QueryString["lat"]);
                longitude = Convert.ToDouble(NavigationContext.QueryString["long"]);
                // The same point is kept as a map Location for the pushpin and as a GeoCoordinate
                // for SetView.
                Location point = new Location(latitude, longitude);
                GeoCoordinate location = new GeoCoordinate(latitude, longitude);
                //Set the view of the map         
                mapMain.SetView(location, 10);

                Pushpin pushpin = new Pushpin();
                pushpin.Location = point;
                mapMain.Children.Add(pushpin);
            }



            base.OnNavigatedTo(e);
        }
    }
}
