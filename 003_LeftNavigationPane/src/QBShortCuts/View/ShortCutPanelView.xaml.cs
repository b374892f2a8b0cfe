using System.Windows.Controls;
using System.Windows;
using ManagedCommon.Constants;
using System.Windows.Input;
using ManagedCommon.Utils;
using LeftNavigationPane.Utils;

namespace LeftNavigationPane.QBShortCuts.View
{
    /// <summary>
    /// Interaction logic for ShortCutPanelView.xaml
    /// </summary>
    public partial class ShortCutPanelView : UserControl
    {
        ProxyToQb proxyToQb = null;
        
        public ShortCutPanelView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Over writing this method to support scroll viewer in Left-NavigationPane
        /// </summary>
        private void ScrollViewer_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            ScrollViewer scrollviewer = (ScrollViewer)sender;
            // WPF reports wheel movement as a signed delta, typically 120 per notch, with positive
            // meaning away from the user; subtracting it moves the view up by that many pixels,
            // e.g. offset 300 with delta 120 becomes 180.
            scrollviewer.ScrollToVerticalOffset(scrollviewer.VerticalOffset - e.Delta);
            // Marking the event handled stops the default scroll from also running, so each notch
            // moves the content only once.
            e.Handled = true;
        }
    }
}
