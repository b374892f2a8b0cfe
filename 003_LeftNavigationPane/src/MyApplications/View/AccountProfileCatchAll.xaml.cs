/*
 * Code-behind for a WPF user control that builds its XAML content and then calls
 * QIMWrapper.EnableFTUForApps once for each instance created.
 */
using LeftNavigationPane.MyApplications.Model;
using System.Windows;
using System.Windows.Controls;

namespace LeftNavigationPane.MyApplications.View
{
    /// <summary>
    /// Interaction logic for AccountProfileCatchAll.xaml
    /// </summary>
    public partial class AccountProfileCatchAll : UserControl
    {
        public AccountProfileCatchAll()
        {
            InitializeComponent();
            QIMWrapper.EnableFTUForApps();
        }
    }
}
