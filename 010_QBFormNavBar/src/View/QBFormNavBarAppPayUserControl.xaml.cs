using QBFormNavBar.ViewModel;

namespace QBFormNavBar
{
    /// <summary>
    /// The ribbon of the receive payments form.
    /// </summary>
    public partial class QBFormNavBarAppPayUserControl : RibbonUserControl
    {
        public QBFormNavBarAppPayUserControl(QBFormNavBarVMBase viewModel) : base(viewModel)
        {
            InitializeComponent();
        }
    }
}
