using QBFormNavBar.ViewModel;

namespace QBFormNavBar
{
    /// <summary>
    /// The ribbon of the general journal form.
    /// </summary>
    public partial class QBFormNavBarGeneralJournalUserControl : RibbonUserControl
    {
        public QBFormNavBarGeneralJournalUserControl(QBFormNavBarVMBase viewModel) : base(viewModel)
        {
            InitializeComponent();
        }
    }
}
