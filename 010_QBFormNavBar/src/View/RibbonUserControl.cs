using System.Windows;
using System.Windows.Controls;
using QBFormNavBar.ViewModel;

namespace QBFormNavBar
{
    /// <summary>
    /// What the form ribbons share: the view model as data context, the ribbon's collapse and
    /// super-max buttons, and the unload that tells the view model its form has closed.
    /// </summary>
    public class RibbonUserControl : UserControl
    {
        private readonly QBFormNavBarVMBase _viewModel;

        public RibbonUserControl(QBFormNavBarVMBase viewModel)
        {
            _viewModel = viewModel;
            DataContext = viewModel;
            Unloaded += (sender, e) => _viewModel.RibbonUserCtrlUnloaded();
        }

        protected void OnExpandCollapse(object sender, RoutedEventArgs e)
        {
            _viewModel.ExpandCollapseRibbon();
        }

        protected void OnSuperMaxMode(object sender, RoutedEventArgs e)
        {
            _viewModel.SuperMaxMode();
        }
    }
}
