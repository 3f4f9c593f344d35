// Written in the form that the phone build generates from MainPage.xaml.
namespace PhoneApp2 {
    public partial class MainPage : Microsoft.Phone.Controls.PhoneApplicationPage {
        internal System.Windows.Controls.TextBox textBox1;
        internal System.Windows.Controls.Button button1;
        internal System.Windows.Controls.Button button2;
        internal System.Windows.Controls.TextBlock textBlock1;
        internal System.Windows.Controls.TextBlock textBlock2;
        internal System.Windows.Controls.TextBlock textBlock3;
        internal System.Windows.Controls.TextBlock textBlock4;
        internal System.Windows.Controls.HyperlinkButton hyperlinkButton1;
        internal Microsoft.Advertising.Mobile.UI.AdControl AdvertControl;
        public void InitializeComponent() {
            System.Windows.Application.LoadComponent(this, new System.Uri("/PhoneApp2;component/MainPage.xaml", System.UriKind.Relative));
            this.textBox1 = ((System.Windows.Controls.TextBox)(this.FindName("textBox1")));
            this.button1 = ((System.Windows.Controls.Button)(this.FindName("button1")));
            this.button2 = ((System.Windows.Controls.Button)(this.FindName("button2")));
            this.textBlock1 = ((System.Windows.Controls.TextBlock)(this.FindName("textBlock1")));
            this.textBlock2 = ((System.Windows.Controls.TextBlock)(this.FindName("textBlock2")));
            this.textBlock3 = ((System.Windows.Controls.TextBlock)(this.FindName("textBlock3")));
            this.textBlock4 = ((System.Windows.Controls.TextBlock)(this.FindName("textBlock4")));
            this.hyperlinkButton1 = ((System.Windows.Controls.HyperlinkButton)(this.FindName("hyperlinkButton1")));
            this.AdvertControl = ((Microsoft.Advertising.Mobile.UI.AdControl)(this.FindName("AdvertControl")));
        }
    }
}
