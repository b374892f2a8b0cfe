using QBFormNavBar.ViewModel;

namespace QBFormNavBar
{
    /// <summary>
    /// The ribbon of the purchase order form.
    /// </summary>
    public partial class QBFormNavBarPurchOrderUserControl : RibbonUserControl
    {
        public QBFormNavBarPurchOrderUserControl(QBFormNavBarVMBase viewModel) : base(viewModel)
        {
            InitializeComponent();
        }
    }
}
