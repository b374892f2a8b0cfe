using QBFormNavBar.ViewModel;

namespace QBFormNavBar
{
    /// <summary>
    /// The ribbon of the check form.
    /// </summary>
    public partial class QBFormNavBarWriteChecksUserControl : RibbonUserControl
    {
        public QBFormNavBarWriteChecksUserControl(QBFormNavBarVMBase viewModel) : base(viewModel)
        {
            InitializeComponent();
        }
    }
}
