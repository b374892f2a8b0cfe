/*
 * Code-behind for the alerts pane. Each of two buttons hides its own notification list, and hides
 * the company-file caption once the other list is also not visible. The mouse wheel is routed to a
 * scroll viewer.
 */
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace LeftNavigationPane.AlertsAndNotifications.View
{
    /// <summary>
	/// Interaction logic for AlertsAndNotificationsPanelView.xaml
	/// </summary>
	public partial class AlertsAndNotificationsPanelView : UserControl
    {
        public AlertsAndNotificationsPanelView()
        {
            this.InitializeComponent();
        }

        private void Syncbutton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            listSync.Visibility = System.Windows.Visibility.Hidden;
            // Hidden and Collapsed both count as not showing, so the caption is hidden unless the
            // online-backup list is still Visible.
            if (listOLBU.Visibility != System.Windows.Visibility.Visible)
            {
                companyFileTxtBlock.Visibility = System.Windows.Visibility.Hidden;
            }
        }

        private void OLBUButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            listOLBU.Visibility = System.Windows.Visibility.Hidden;
            if (listSync.Visibility != System.Windows.Visibility.Visible)
            {
                companyFileTxtBlock.Visibility = System.Windows.Visibility.Hidden;
            }
        }

        private void ScrollViewer_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Redirects pane mouse wheel operations to the task list scroller regardless of mouse cursor 
            ScrollViewer scroller = (ScrollViewer)sender;
            // Delta is positive when the wheel rolls away from the user, so subtracting it scrolls
            // up. One standard notch of 120 moves the offset by 120 units.
            scroller.ScrollToVerticalOffset(scroller.VerticalOffset - e.Delta);
            // Marking the event handled keeps the wheel event from reaching other handlers.
            e.Handled = true;   // Handle these mouse wheel events
        }
    }
}
