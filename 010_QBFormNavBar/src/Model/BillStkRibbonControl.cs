using System;
using System.Windows;
using QBFormNavBar.Properties;

namespace QBFormNavBar.Model
{
    /// <summary>
    /// Represents the UI control for Pay/Recieve Bill ribbon menu items to invoke the corresponding actions.
    /// </summary>
    /// <remarks>This class extends the base class where we store the ribbon menu item definitions. We make the 
    /// base menu items created here available to the form. Actions for each ribbon menu item is ProxyToQBForms.</remarks>
    internal class BillStkRibbonControl : BaseRibbonControl
    {
        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ctrlObj">ctrlObj is a kind of data repository for context data - one object fits these needs</param>
        public BillStkRibbonControl(CommonControls ctrlObj) : base(ctrlObj)
        {
            // The single pay-bill command, distinct from the "qbw:paybills" entry below that
            // carries no tooltip.
            _dataCollection[StringResources.KeyPayBillButton] = new ButtonData
            {
                Label = StringResources.LabelPayBillButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_paybills_20.ico", UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:billpayment",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.LabelPayBillButton,
                ToolTipDescription = StringResources.PayBillButtonTooltip
            };

            _dataCollection[StringResources.KeyPayBillsButton] = new ButtonData
            {
                Label = StringResources.LabelPayBillsButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/document_18x18.png", UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:paybills",
                Connect2Bridge = ProxyToQBForms
            };

            // Collapsed and without a CmdValue, so it stays hidden until its Visibility is changed
            // elsewhere.
            _dataCollection[StringResources.KeyIPDBillingSolution]  = new ButtonData
            {
                Label = StringResources.LabelIPDBillingSolutionButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/document_18x18.png", UriKind.Relative),
                Type = ControlType.QBCmd,
                Visibility = Visibility.Collapsed,
                Connect2Bridge = ProxyToQBForms
            };

            // Sets both Label and Header, so the same text is shown whether the entry is rendered
            // as a button or a menu item.
            _dataCollection[StringResources.KeyPrnStockButton] = new MenuItemData
            {
                Label = StringResources.LabelPrnStockButton,
                Header = StringResources.LabelPrnStockButton,
                Type = ControlType.QBCmd,
                CmdValue = "qbw:printstocklist",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.LabelPrnStockButton,
                ToolTipDescription = StringResources.PrnStockTooltip
            };

            // Runs last so that the base entries it relabels already exist in the collection.
            CustomizeBaseObjs();
        }

        #endregion Constructor

        #region Private methods

        /// <summary>
        /// Replaces the base labels and tooltips with bill-specific wording; each cast must match
        /// the type the base class stored under that key, or an exception is thrown during
        /// construction.
        /// </summary>
        private void CustomizeBaseObjs()
        {
            ((ButtonData)_dataCollection[StringResources.KeyCreateItemsRecieptButton]).Label = StringResources.LabelRecvItemsButton;

            //Update ToolTip description for Pay/Receive Bill Components
            ((MenuItemData)_dataCollection[StringResources.KeyVoidButton]).ToolTipDescription = StringResources.BillVoidButtonTooltip;

            ((ButtonData)_dataCollection[StringResources.KeyQuickRptButton]).ToolTipDescription = StringResources.BillQuickReportTooltip;

            ((ButtonData)_dataCollection[StringResources.KeyTxnJrnlButton]).ToolTipDescription = StringResources.BillTransactionJournalTooltip;

            ((MenuItemData)_dataCollection[StringResources.KeyPrintButton]).ToolTipDescription = StringResources.PrintBillorCheckTooltip;
        }

        #endregion Private methods
    }
}
