// Stand-in for the phone's frame and pages: navigation to the app's views, with a back stack.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using System.Xml.Linq;

namespace Microsoft.Phone.Controls
{
    public class PhoneApplicationPage : ContentControl
    {
        public NavigationService NavigationService { get; internal set; }
        public NavigationContext NavigationContext { get; internal set; }

        protected internal virtual void OnNavigatedTo(NavigationEventArgs e) { }
    }

    public class PhoneApplicationFrame : ContentControl
    {
        readonly Stack<(PhoneApplicationPage, Uri)> backStack = new Stack<(PhoneApplicationPage, Uri)>();
        Uri current;

        public event EventHandler<NavigationEventArgs> Navigated;
        public event EventHandler<NavigationFailedEventArgs> NavigationFailed;

        public bool CanGoBack => backStack.Count > 0;

        // "/View.xaml?key=value&..." creates the x:Class of the app's view View.xaml.
        public bool Navigate(Uri source)
        {
            string[] parts = source.OriginalString.Split('?');
            var app = Application.Current.GetType().Assembly;
            Stream view = app.GetManifestResourceStream(parts[0].TrimStart('/'));
            if (view == null)
            {
                NavigationFailed?.Invoke(this, new NavigationFailedEventArgs { Uri = source });
                return false;
            }
            XNamespace x = "http://schemas.microsoft.com/winfx/2006/xaml";
            var page = (PhoneApplicationPage)Activator.CreateInstance(app.GetType((string)XElement.Load(view).Attribute(x + "Class"), true));
            page.NavigationService = new NavigationService(this);
            page.NavigationContext = new NavigationContext
            {
                QueryString = parts.Skip(1).SelectMany(q => q.Split('&')).Select(p => p.Split('='))
                    .ToDictionary(p => p[0], p => Uri.UnescapeDataString(p[1]))
            };
            if (Content is PhoneApplicationPage old)
                backStack.Push((old, current));
            // The new page is shown and its OnNavigatedTo runs before Navigate returns, whereas
            // the phone's frame navigates asynchronously and returns first.
            Show(page, source);
            return true;
        }

        public void GoBack()
        {
            var (page, source) = backStack.Pop();
            Show(page, source);
        }

        /// <summary>
        /// The page being left only gets Unloaded here, whereas a phone page also gets
        /// OnNavigatedFrom.
        /// </summary>
        void Show(PhoneApplicationPage page, Uri source)
        {
            (Content as PhoneApplicationPage)?.Raise(false);
            Content = page;
            current = source;
            var e = new NavigationEventArgs { Uri = source };
            Navigated?.Invoke(this, e);
            page.OnNavigatedTo(e);
            page.Raise(true);
        }
    }
}
