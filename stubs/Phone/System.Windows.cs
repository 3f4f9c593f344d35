// Stand-in for Silverlight's System.Windows on the phone: the application, its views built from the
// app's embedded XAML, elements, message boxes and the one UI thread.
using System.Collections;
using System.Globalization;
using System.Reflection;
using System.Xml.Linq;

namespace System.Windows
{
    public class Application
    {
        public Application() { Current = this; }

        public static Application Current { get; private set; }
        public SilverlightHost Host { get; } = new SilverlightHost();
        /// <summary>
        /// RootVisual can be set more than once here, whereas Silverlight lets it be set only once.
        /// </summary>
        public UIElement RootVisual { get; set; }
        public List<object> ApplicationLifetimeObjects { get; } = new List<object>();
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        internal bool Handles(Exception e)
        {
            var args = new ApplicationUnhandledExceptionEventArgs { ExceptionObject = e };
            UnhandledException?.Invoke(this, args);
            return args.Handled;
        }

        // "/Assembly;component/View.xaml": the view is the embedded resource View.xaml of Assembly.
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            string[] parts = resourceLocator.OriginalString.TrimStart('/').Split(";component/");
            Build(component, XElement.Load(Assembly.Load(parts[0]).GetManifestResourceStream(parts[1])), component);
        }

        static object Build(object o, XElement view, object component)
        {
            foreach (XAttribute a in view.Attributes().Where(a => !a.IsNamespaceDeclaration && a.Name.LocalName != "Class"))
            {
                EventInfo handler = o.GetType().GetEvent(a.Name.LocalName);
                if (handler != null)
                {
                    handler.AddEventHandler(o, Delegate.CreateDelegate(handler.EventHandlerType, component, a.Value));
                    continue;
                }
                PropertyInfo p = o.GetType().GetProperty(a.Name.LocalName);
                Type t = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                // Attribute values are converted as plain text, so a markup extension such as a
                // binding is not evaluated, unlike in Silverlight's XAML parser.
                p.SetValue(o, t.IsEnum ? Enum.Parse(t, a.Value) : Convert.ChangeType(a.Value, t, CultureInfo.InvariantCulture));
            }
            foreach (XElement e in view.Elements())
            {
                if (e.Name.LocalName.Contains('.'))
                {
                    var list = (IList)o.GetType().GetProperty(e.Name.LocalName.Split('.')[1]).GetValue(o);
                    foreach (XElement item in e.Elements())
                        list.Add(Build(Create(item.Name), item, component));
                }
                else if (o is Controls.Panel panel)
                    panel.Children.Add((UIElement)Build(Create(e.Name), e, component));
                else
                    ((Controls.ContentControl)o).Content = Build(Create(e.Name), e, component);
            }
            return o;
        }

        // clr-namespace xmlns name their namespace; the default xmlns holds the controls.
        static object Create(XName name)
        {
            // The assembly part of a clr-namespace is ignored, and every type is looked up in the
            // assembly that holds Application.
            string ns = name.NamespaceName.StartsWith("clr-namespace:") ? name.NamespaceName[14..].Split(';')[0] : "System.Windows.Controls";
            return Activator.CreateInstance(typeof(Application).Assembly.GetType(ns + "." + name.LocalName, true));
        }
    }

    public class SilverlightHost
    {
        public Settings Settings { get; } = new Settings();
    }

    public class Settings
    {
        public bool EnableFrameRateCounter { get; set; }
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public Exception ExceptionObject { get; set; }
        public bool Handled { get; set; }
    }

    public class Deployment
    {
        public static Deployment Current { get; } = new Deployment();
        public Threading.Dispatcher Dispatcher { get; } = new Threading.Dispatcher();
    }

    public enum Visibility { Visible, Collapsed }

    public class UIElement
    {
        public Visibility Visibility { get; set; }
        public virtual IEnumerable<UIElement> Elements => new UIElement[0];
    }

    public class FrameworkElement : UIElement
    {
        public string Name { get; set; }
        public event RoutedEventHandler Loaded;
        public event RoutedEventHandler Unloaded;

        internal void Raise(bool loaded) => (loaded ? Loaded : Unloaded)?.Invoke(this, new RoutedEventArgs());

        public object FindName(string name) =>
            Elements.OfType<FrameworkElement>().Select(e => e.Name == name ? e : e.FindName(name)).FirstOrDefault(e => e != null);
    }

    public class RoutedEventArgs : EventArgs { }

    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public enum MessageBoxButton { OK, OKCancel }

    public enum MessageBoxResult { None, OK, Cancel }

    // Shows the box on the console; the user's next line is the answer: "ok" is OK, anything else dismisses it.
    public static class MessageBox
    {
        public static MessageBoxResult Show(string messageBoxText) => Show(messageBoxText, "", MessageBoxButton.OK);

        public static MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button)
        {
            Console.WriteLine("[" + caption + "] " + messageBoxText + " (ok?)");
            return Console.ReadLine()?.Trim() == "ok" ? MessageBoxResult.OK : MessageBoxResult.Cancel;
        }
    }
}
