// Written in the form that the phone build generates from Map.xaml.
namespace PhoneApp2 {
    public partial class map : Microsoft.Phone.Controls.PhoneApplicationPage {
        internal Microsoft.Maps.MapControl.Map mapMain;
        public void InitializeComponent() {
            System.Windows.Application.LoadComponent(this, new System.Uri("/PhoneApp2;component/Map.xaml", System.UriKind.Relative));
            this.mapMain = ((Microsoft.Maps.MapControl.Map)(this.FindName("mapMain")));
        }
    }
}
