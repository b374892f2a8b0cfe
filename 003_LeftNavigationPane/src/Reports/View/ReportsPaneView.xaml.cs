using System.Windows.Controls;
using System.Windows;
using ManagedCommon.Constants;
using LeftNavigationPane.Reports.ViewModel;
using System.Windows.Input;

namespace LeftNavigationPane.Reports.View
{
    /// <summary>
    /// Interaction logic for ReportsPaneView.xaml
    /// </summary>
    public partial class ReportsPaneView : UserControl
    {
        public ReportsPaneView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Over writing this method to support scroll viewer in Left-NavigationPane
        /// </summary>
        private void ScrollViewer_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Same wheel handling as the shortcuts pane: subtracting the delta scrolls up for a
            // positive delta, and marking the event handled stops a second scroll.
            ScrollViewer scrollviewer = (ScrollViewer)sender;
            scrollviewer.ScrollToVerticalOffset(scrollviewer.VerticalOffset - e.Delta);
            e.Handled = true;
        }
    }
}
