// Stand-in for the phone's host: starts the app as the phone does, then turns each typed line into
// a touch, the Back key or the device's position, runs the UI queue and prints the page.
using System.Device.Location;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Linq;
using Microsoft.Phone.Shell;
using PhoneApp2;

public static class Emulator
{
    static App app;

    public static void Main()
    {
        Run(() =>
        {
            app = new App();
            PhoneApplicationService.Current.Launch();
            XElement manifest = XElement.Load(typeof(App).Assembly.GetManifestResourceStream("WMAppManifest.xml"));
            app.RootFrame.Navigate(new Uri("/" + manifest.Descendants("DefaultTask").First().Attribute("NavigationPage").Value, UriKind.Relative));
        });
        for (string line; (line = Console.ReadLine()) != null && line != "quit";)
        {
            string[] words = line.Split(' ', 2);
            string arg = words.Length > 1 ? words[1] : "";
            string[] args = arg.Split(' ', 2);
            Control target = Visible(app.RootVisual).OfType<Control>().FirstOrDefault(c => c.Name == args[0] || c.ToString() == arg);
            if (words[0] == "back" && !app.RootFrame.CanGoBack)
                break;
            else if (words[0] == "back")
                Run(app.RootFrame.GoBack);
            else if (words[0] == "type" && target is TextBox box)
                Run(() => box.Text = args.Length > 1 ? args[1] : "");
            else if (words[0] == "tap" && target is ButtonBase button)
                Run(button.OnClick);
            else if (line == "location off")
                Run(() => GeoCoordinateWatcher.SetPosition(null));
            else if (words[0] == "location")
                Run(() => GeoCoordinateWatcher.SetPosition(new GeoCoordinate(double.Parse(args[0], CultureInfo.InvariantCulture), double.Parse(args[1], CultureInfo.InvariantCulture))));
            else
                Console.WriteLine("?");
        }
        PhoneApplicationService.Current.Close();
    }

    static void Run(Action action)
    {
        Deployment.Current.Dispatcher.BeginInvoke(action);
        Deployment.Current.Dispatcher.Run();
        Console.WriteLine("== " + app.RootFrame.Content.GetType().Name);
        foreach (UIElement e in Visible(app.RootVisual).Where(e => !e.Elements.Any()))
            Console.WriteLine(((e as FrameworkElement)?.Name ?? e.GetType().Name) + ": " + e + (e is Control { IsEnabled: false } ? " (disabled)" : ""));
    }

    static IEnumerable<UIElement> Visible(UIElement e) =>
        e?.Visibility == Visibility.Visible ? e.Elements.SelectMany(Visible).Prepend(e) : Enumerable.Empty<UIElement>();
}
