/*
 * Builds the ribbon entries for a payment form by filling the key-indexed _dataCollection
 * inherited from BaseRibbonControl with button and menu item descriptors. The base constructor
 * runs first, then each entry is assigned by key, and CustomizeBaseObjs adjusts entries this class
 * does not add. Each entry added here routes its action through ProxyToQBForms via Connect2Bridge.
 * The ControlType and CmdValue pair says what is sent: QBCmd entries carry a "qbw:" command
 * string, TxnBtn entries reuse their own collection key, and IPDPaymentBtnCmd entries carry a
 * short action name.
 */
using System;
using System.Windows;
using QBFormNavBar.Properties;

namespace QBFormNavBar.Model
{
    /// <summary>
    /// Represents the UI control for Apply Payment ribbon menu items to invoke the corresponding actions.
    /// </summary>
    /// <remarks>This class extends the base class where we store the ribbon menu item definitions. We make the 
    /// base menu items created here available to the form. Actions for each ribbon menu item is ProxyToQBForms.</remarks>
    internal class AppPayRibbonControl : BaseRibbonControl
    {
        #region Constructor

        /// <summary>
        /// Constructor 
        /// </summary>
        /// <param name="ctrlObj">ctrlObj is a kind of data repository for context data - one object fits these needs</param>
        public AppPayRibbonControl(CommonControls ctrlObj) : base(ctrlObj)
        {
            // Assignment through the indexer stores the entry under this key, or replaces whatever
            // the base constructor stored there. This QBCmd button carries a "qbw:" string as its
            // command value and, unlike most entries here, has no tooltip.
            _dataCollection[StringResources.KeyCreateInvoicessButton] = new ButtonData
            {
                Label = StringResources.LabelCreateInvsButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/document_18x18.png", UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:invoice",
                Connect2Bridge = ProxyToQBForms
            };

            // Same QBCmd pattern as the button above, with a tooltip whose title repeats the
            // button label.
            _dataCollection[StringResources.KeyOpenInvoicessButton] = new ButtonData
            {
                Label = StringResources.LabelOpenInvsButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_openinvoices_20.ico", UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:open_invoice",
                Connect2Bridge = ProxyToQBForms,
                ToolTipDescription = StringResources.ViewOpenInvoicesTooltip,
                ToolTipTitle = StringResources.LabelOpenInvsButton
            };

            // For TxnBtn entries the command value is the collection key itself, so the key and
            // the command that is sent stay the same string.
            _dataCollection[StringResources.KeyFindCustOrInvButton] = new ButtonData
            {
                Label = StringResources.LabelFindCustOrInvButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_lookupcustinvoice_20.ico", UriKind.Relative),
                Type = ControlType.TxnBtn,
                CmdValue = StringResources.KeyFindCustOrInvButton,
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.LabelFindCustOrInvButton,
                ToolTipDescription = StringResources.FindCustOrInvTooltip
            };

            // Starts disabled, so it cannot be clicked until some other code sets IsEnabled to
            // true.
            _dataCollection[StringResources.KeyAutoApplyPaymentButton] = new ButtonData
            {
                Label = StringResources.LabelAutoApplyPaymentButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_autoapplypmnt_20.ico", UriKind.Relative),
                IsEnabled = false,
                Type = ControlType.TxnBtn,
                CmdValue = StringResources.KeyAutoApplyPaymentButton,
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.LabelAutoApplyPaymentButton,
                ToolTipDescription = StringResources.AutoapplypaymentTooltip
            };

            // Starts disabled, like the auto-apply button above, and uses the same TxnBtn pattern
            // of key as command value.
            _dataCollection[StringResources.KeyDiscountsCreditsButton] = new ButtonData
            {
                Label = StringResources.LabelDiscountsCreditsButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_discountscredits_20.ico", UriKind.Relative),
                IsEnabled = false,
                Type = ControlType.TxnBtn,
                CmdValue = StringResources.KeyDiscountsCreditsButton,
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.LabelDiscountsCreditsButton,
                ToolTipDescription = StringResources.AppliesDiscountCreditTooltip
            };

            // The IPDPaymentBtnCmd entries, this one and the next three, send a plain action name
            // such as "Swipe" rather than a "qbw:" command.
            _dataCollection[StringResources.KeySwipeButton] = new ButtonData
            {
                Label = StringResources.LabelSwipeButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_swipe_20.ico", UriKind.Relative),
                Type = ControlType.IPDPaymentBtnCmd,
                CmdValue = "Swipe",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.LabelSwipeButton,
                ToolTipDescription = StringResources.IPDSwipeButtonTooltip
            };

            // Same IPDPaymentBtnCmd pattern, with "ScanChecks" as the action name.
            _dataCollection[StringResources.KeyScanChecksButton] = new ButtonData
            {
                Label = StringResources.LabelScanChecksButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_scancheck_20.ico", UriKind.Relative),
                Type = ControlType.IPDPaymentBtnCmd,
                CmdValue = "ScanChecks",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.LabelScanChecksButton,
                ToolTipDescription = StringResources.IPDScanChecksButtonTooltip
            };

            // Same IPDPaymentBtnCmd pattern, with "SetupRecPayments" as the action name.
            _dataCollection[StringResources.KeySetupRecPayButton] = new ButtonData
            {
                Label = StringResources.LabelSetupRecPayButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_recurringpayment_20.ico", UriKind.Relative),
                Type = ControlType.IPDPaymentBtnCmd,
                CmdValue = "SetupRecPayments",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.LabelSetupRecPayButton,
                ToolTipDescription = StringResources.IPDSetupRecPaymentsTooltip
            };

            // Same IPDPaymentBtnCmd pattern, with "AuthCapture" as the action name.
            _dataCollection[StringResources.KeyAuthCaptureButton] = new ButtonData
            {
                Label = StringResources.LabelAuthCaptureButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_authorize_20.ico", UriKind.Relative),
                Type = ControlType.IPDPaymentBtnCmd,
                CmdValue = "AuthCapture",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.LabelAuthCaptureButton,
                ToolTipDescription = StringResources.IPDAuthCaptureTooltip
            };

            // Starts collapsed and sets no CmdValue, unlike the other QBCmd entries. It stays out
            // of the layout until its Visibility is changed.
            _dataCollection[StringResources.KeyIPDSpotRP] = new ButtonData
            {
                Label = StringResources.LabelIPDSpotRPButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/document_18x18.png", UriKind.Relative),
                Type = ControlType.QBCmd,
                Visibility = Visibility.Collapsed,
                Connect2Bridge = ProxyToQBForms
            };

            // This entry is a MenuItemData, so its text goes in Header instead of Label. It starts
            // collapsed and so is hidden from the menu.
            _dataCollection[StringResources.KeyPrintCreditMemo] = new MenuItemData
            {
                Header = StringResources.LabelPrintCreditMemo,
                Type = ControlType.QBCmd,
                Visibility = Visibility.Collapsed,
                CmdValue = "qbw:printcrmemo",
                Connect2Bridge = ProxyToQBForms
            };

            // A collapsed TxnBtn: like the other TxnBtn entries it uses its key as the command
            // value, but it stays hidden until Visibility is changed.
            _dataCollection[StringResources.KeyEnablePaymentButton] = new ButtonData
            {
                Label = StringResources.LabelEnablePaymentButton,
                Visibility = Visibility.Collapsed,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_EnablePayment_20.ico", UriKind.Relative),
                Type = ControlType.TxnBtn,
                CmdValue = StringResources.KeyEnablePaymentButton,
                Connect2Bridge = ProxyToQBForms,
                ToolTipDescription = StringResources.ToolTipEnablePaymentdesc,
                ToolTipTitle = StringResources.LabelEnablePaymentButton,
            };

            // Runs after the base constructor, so the shared entries it edits already exist, and
            // it replaces none of the entries added above.
            CustomizeBaseObjs();
        }

        #endregion Constructor

        #region Private methods

        /// <summary>
        /// Retitles the shared print menu item and replaces the quick report and journal tooltips
        /// with payment wording. Each cast requires the entry under that key to be exactly that
        /// descriptor type, or it throws InvalidCastException.
        /// </summary>
        private void CustomizeBaseObjs()
        {
            ((MenuItemData)_dataCollection[StringResources.KeyPrintButton]).Header = StringResources.LabelPrintAppPayMenuItem;
            ((ButtonData)_dataCollection[StringResources.KeyQuickRptButton]).ToolTipDescription = StringResources.QuickReportPaymentTooltip;
            ((ButtonData)_dataCollection[StringResources.KeyTxnJrnlButton]).ToolTipDescription = StringResources.TxnJournalPaymentTooltip;
        }

        #endregion Private methods
    }
}
