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
        private double lat;
        private double longi;
        public map()
        {
            InitializeComponent();
        }


        protected override void OnNavigatedTo(System.Windows.Navigation.NavigationEventArgs e)
        {



            // Both "lat" and "long" must be present; with only one of them the page shows no
            // pushpin and the map keeps its default view.
            if (NavigationContext.QueryString.ContainsKey("lat") && NavigationContext.QueryString.ContainsKey("long"))
            {

                lat = Convert.ToDouble(NavigationContext.QueryString["lat"]);
                longi = Convert.ToDouble(NavigationContext.QueryString["long"]);
                Location point = new Location(lat, longi);
                GeoCoordinate location = new GeoCoordinate(lat, longi);
                //Set the view of the map         
                mapMain.SetView(location, 10);

                Pushpin p = new Pushpin();
                p.Location = point;
                mapMain.Children.Add(p);
            }



            base.OnNavigatedTo(e);
        }
    }
}
