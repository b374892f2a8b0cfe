using QBFormNavBar.ViewModel;

namespace QBFormNavBar
{
    /// <summary>
    /// The ribbon of the invoice form.
    /// </summary>
    public partial class QBFormNavBarUserControl : RibbonUserControl
    {
        public QBFormNavBarUserControl(QBFormNavBarVMBase viewModel) : base(viewModel)
        {
            InitializeComponent();
        }
    }
}
