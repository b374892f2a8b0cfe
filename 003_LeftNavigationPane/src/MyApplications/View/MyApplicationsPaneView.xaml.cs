/*
 * The My Apps pane's view, whose constructor loads its XAML layout; LeftNavPaneBuilder sets its
 * DataContext afterwards.
 */
using System.Windows.Controls;

namespace LeftNavigationPane.MyApplications.View
{
    /// <summary>
    /// Interaction logic for MyApplicationsPaneView.xaml
    /// </summary>
    public partial class MyApplicationsPaneView : UserControl
    {
        public MyApplicationsPaneView()
        {
            InitializeComponent();
        }
    }
}
