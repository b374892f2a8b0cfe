using QBFormNavBar.ViewModel;

namespace QBFormNavBar
{
    /// <summary>
    /// The ribbon of the sales receipt form.
    /// </summary>
    public partial class QBFormNavBarSalesReceiptUserControl : RibbonUserControl
    {
        public QBFormNavBarSalesReceiptUserControl(QBFormNavBarVMBase viewModel) : base(viewModel)
        {
            InitializeComponent();
        }
    }
}
