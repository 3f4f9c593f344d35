// Stand-in for the ad SDK's control: it keeps the position that ads would be chosen for; no ads are served.
using System.Windows.Controls;

namespace Microsoft.Advertising.Mobile.UI
{
    public class AdControl : Control
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public override string ToString() => "ads for " + Latitude + ", " + Longitude;
    }
}
