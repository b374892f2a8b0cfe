using QBFormNavBar.ViewModel;

namespace QBFormNavBar
{
    /// <summary>
    /// The ribbon of the credit memo form.
    /// </summary>
    public partial class QBFormNavBarCredMemoUserControl : RibbonUserControl
    {
        public QBFormNavBarCredMemoUserControl(QBFormNavBarVMBase viewModel) : base(viewModel)
        {
            InitializeComponent();
        }
    }
}
