using QBFormNavBar.ViewModel;

namespace QBFormNavBar
{
    /// <summary>
    /// The ribbon of the estimate form.
    /// </summary>
    public partial class QBFormNavBarEstimateUserControl : RibbonUserControl
    {
        public QBFormNavBarEstimateUserControl(QBFormNavBarVMBase viewModel) : base(viewModel)
        {
            InitializeComponent();
        }
    }
}
