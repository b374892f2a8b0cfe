using QBFormNavBar.ViewModel;

namespace QBFormNavBar
{
    /// <summary>
    /// The ribbon of the bill form.
    /// </summary>
    public partial class QBFormNavBarBillStkUserControl : RibbonUserControl
    {
        public QBFormNavBarBillStkUserControl(QBFormNavBarVMBase viewModel) : base(viewModel)
        {
            InitializeComponent();
        }
    }
}
