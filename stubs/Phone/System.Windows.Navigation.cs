// Stand-in for Silverlight's navigation types on the phone.
using Microsoft.Phone.Controls;

namespace System.Windows.Navigation
{
    public class NavigationService
    {
        readonly PhoneApplicationFrame frame;

        public NavigationService(PhoneApplicationFrame frame) { this.frame = frame; }

        /// <summary>
        /// Navigate is the only method this service has; it has no GoBack.
        /// </summary>
        public bool Navigate(Uri source) => frame.Navigate(source);
    }

    public class NavigationContext
    {
        public IDictionary<string, string> QueryString { get; set; }
    }

    public class NavigationEventArgs : EventArgs
    {
        public Uri Uri { get; set; }
    }

    public class NavigationFailedEventArgs : EventArgs
    {
        public Uri Uri { get; set; }
    }
}
