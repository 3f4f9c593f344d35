// Written in the form that the phone build generates from settings.xaml.
namespace PhoneApp2 {
    public partial class settings : Microsoft.Phone.Controls.PhoneApplicationPage {
        internal System.Windows.Controls.CheckBox checkBox1;
        internal System.Windows.Controls.HyperlinkButton hyperlinkButton1;
        public void InitializeComponent() {
            System.Windows.Application.LoadComponent(this, new System.Uri("/PhoneApp2;component/settings.xaml", System.UriKind.Relative));
            this.checkBox1 = ((System.Windows.Controls.CheckBox)(this.FindName("checkBox1")));
            this.hyperlinkButton1 = ((System.Windows.Controls.HyperlinkButton)(this.FindName("hyperlinkButton1")));
        }
    }
}
