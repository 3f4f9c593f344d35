// Stand-in for the Bing Maps control: the view that it is set to and its pushpins, shown as text.
using System.Device.Location;
using System.Windows;
using System.Windows.Controls;

namespace Microsoft.Maps.MapControl
{
    public class Location : GeoCoordinate
    {
        public Location(double latitude, double longitude) : base(latitude, longitude) { }
    }

    public class Pushpin : UIElement
    {
        public Location Location { get; set; }
    }

    public class Map : Control
    {
        GeoCoordinate center;
        double zoomLevel = 1;

        public List<UIElement> Children { get; } = new List<UIElement>();

        public void SetView(GeoCoordinate center, double zoomLevel)
        {
            this.center = center;
            this.zoomLevel = zoomLevel;
        }

        public override string ToString() => "centre " + center + " zoom " + zoomLevel + ", pushpins: "
            + string.Join("; ", Children.OfType<Pushpin>().Select(p => p.Location));
    }
}
