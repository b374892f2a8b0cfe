using QBFormNavBar.ViewModel;

namespace QBFormNavBar
{
    /// <summary>
    /// The ribbon of the credit card charge form.
    /// </summary>
    public partial class QBFormNavBarCreditCardControl : RibbonUserControl
    {
        public QBFormNavBarCreditCardControl(QBFormNavBarVMBase viewModel) : base(viewModel)
        {
            InitializeComponent();
        }
    }
}
