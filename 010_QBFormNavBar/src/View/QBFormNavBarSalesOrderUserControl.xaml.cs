using QBFormNavBar.ViewModel;

namespace QBFormNavBar
{
    /// <summary>
    /// The ribbon of the sales order form.
    /// </summary>
    public partial class QBFormNavBarSalesOrderUserControl : RibbonUserControl
    {
        public QBFormNavBarSalesOrderUserControl(QBFormNavBarVMBase viewModel) : base(viewModel)
        {
            InitializeComponent();
        }
    }
}
