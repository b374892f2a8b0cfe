using QBFormNavBar.ViewModel;

namespace QBFormNavBar
{
    /// <summary>
    /// The ribbon of the generic form.
    /// </summary>
    public partial class QBFormNavBarRecvItemsUserControl : RibbonUserControl
    {
        public QBFormNavBarRecvItemsUserControl(QBFormNavBarVMBase viewModel) : base(viewModel)
        {
            InitializeComponent();
        }
    }
}
