// Stand-in for Silverlight's controls on the phone: what they hold, and a tap raising their events.
namespace System.Windows.Controls
{
    public class Control : FrameworkElement
    {
        public bool IsEnabled { get; set; } = true;
    }

    public class ContentControl : Control
    {
        public object Content { get; set; }
        public override IEnumerable<UIElement> Elements => Content is UIElement e ? new[] { e } : base.Elements;
        public override string ToString() => Content?.ToString();
    }

    public class ButtonBase : ContentControl
    {
        public event RoutedEventHandler Click;

        /// <summary>
        /// OnClick is public here, unlike the control's protected OnClick, so the host can call it
        /// as a tap.
        /// </summary>
        public virtual void OnClick()
        {
            if (IsEnabled)
                Click?.Invoke(this, new RoutedEventArgs());
        }
    }

    public class Button : ButtonBase { }

    public class HyperlinkButton : ButtonBase { }

    public class ToggleButton : ButtonBase
    {
        bool? isChecked = false;
        public event RoutedEventHandler Checked;
        public event RoutedEventHandler Unchecked;

        public bool? IsChecked
        {
            get { return isChecked; }
            set
            {
                // Setting IsChecked to null raises Unchecked here, whereas the real control raises
                // Indeterminate.
                if (isChecked == value)
                    return;
                isChecked = value;
                (value == true ? Checked : Unchecked)?.Invoke(this, new RoutedEventArgs());
            }
        }

        public override void OnClick()
        {
            if (IsEnabled)
                IsChecked = IsChecked != true;
            base.OnClick();
        }

        public override string ToString() => (IsChecked == true ? "[x] " : "[ ] ") + Content;
    }

    public class CheckBox : ToggleButton { }

    public class TextBox : Control
    {
        public string Text { get; set; } = "";
        public override string ToString() => Text;
    }

    public class TextBlock : FrameworkElement
    {
        public string Text { get; set; } = "";
        public override string ToString() => Text;
    }

    public class Panel : FrameworkElement
    {
        public List<UIElement> Children { get; } = new List<UIElement>();
        public override IEnumerable<UIElement> Elements => Children;
    }

    public class StackPanel : Panel { }
}
