// Written in the form that the phone build generates from App.xaml.
namespace PhoneApp2 {
    public partial class App : System.Windows.Application {
        public void InitializeComponent() {
            System.Windows.Application.LoadComponent(this, new System.Uri("/PhoneApp2;component/App.xaml", System.UriKind.Relative));
        }
    }
}
