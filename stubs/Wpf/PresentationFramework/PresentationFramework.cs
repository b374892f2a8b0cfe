// Stands in, under Mono only, for WPF's PresentationFramework (not in Mono): MessageBox, which the
// parts' non-visual logic calls to show an error (without a screen it writes the text to standard error),
// and UserControl, the views' base type, and the other base types the parts' classes name (Window,
// ResourceDictionary, Button, Popup, IValueConverter, IStyleConnector), so that their assemblies' types load (Mono's WCF
// reads the types of every loaded assembly), and Window.ShowDialog and WindowInteropHelper, which the parts' window calls name; a view or
// window itself can't be made or shown here.
// Same name, version and public key as the real one (public key only: Mono does not check signatures).
using System.Reflection;

[assembly: AssemblyVersion("4.0.0.0")]

namespace System.Windows
{
    public enum MessageBoxResult
    {
        None = 0,
        OK = 1,
    }

    public static class MessageBox
    {
        public static MessageBoxResult Show(string messageBoxText)
        {
            Console.Error.WriteLine(messageBoxText);
            return MessageBoxResult.OK;
        }
    }
}

namespace System.Windows
{
    public class Window
    {
        public bool? ShowDialog()
        {
            throw new NotSupportedException("WPF windows can't be shown here");
        }
    }

    public class ResourceDictionary
    {
    }
}

namespace System.Windows.Controls
{
    public class UserControl
    {
    }

    public class Button
    {
    }
}

namespace System.Windows.Controls.Primitives
{
    public class Popup
    {
    }
}

namespace System.Windows.Interop
{
    public sealed class WindowInteropHelper
    {
        public WindowInteropHelper(Window window)
        {
        }

        public IntPtr Owner { get; set; }
    }
}

namespace System.Windows.Markup
{
    public interface IStyleConnector
    {
        void Connect(int connectionId, object target);
    }
}

namespace System.Windows.Data
{
    public interface IValueConverter
    {
        object Convert(object value, Type targetType, object parameter, Globalization.CultureInfo culture);
        object ConvertBack(object value, Type targetType, object parameter, Globalization.CultureInfo culture);
    }
}
