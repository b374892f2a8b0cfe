using System.Windows.Controls.Primitives;

namespace LeftNavigationPane.MyApplications.View
{
    /// <summary>The pop-up of the My Apps views.</summary>
    public class PopupEx : Popup
    {
    }
}
