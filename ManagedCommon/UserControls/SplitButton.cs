using System.Windows.Controls;

namespace ManagedCommon.UserControls
{
    /// <summary>
    /// The button of the program's notice lists; its Click is the button's own.
    /// </summary>
    public class SplitButton : Button
    {
    }
}
