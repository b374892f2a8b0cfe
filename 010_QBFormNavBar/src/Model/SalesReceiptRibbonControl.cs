/*
 * Sets up ribbon data for a sales-receipt form. After the base constructor fills the shared
 * entries, the constructor adds a batch-print menu item, a time-and-cost button, four
 * IPDSalesBtnCmd buttons and a collapsed entry. CustomizeBaseObjs then rewrites headers and
 * tooltips on base entries. Two kinds of command appear: QBCmd entries carry a qbw: command
 * string, and IPDSalesBtnCmd entries carry a bare action name such as "Swipe". Here the mark-as
 * button keeps its base type and only gets a formatted tooltip.
 */
using System;
using QBFormNavBar.Properties;
using System.Windows;


namespace QBFormNavBar.Model
{
    class SalesReceiptRibbonControl : BaseRibbonControl
    {

        /// <summary>
        /// base(ctrlObj) runs before this body, so the base entries that CustomizeBaseObjs casts at
        /// the end are already in _dataCollection by then.
        /// </summary>
        public SalesReceiptRibbonControl(CommonControls ctrlObj)
            : base(ctrlObj)
        {
            // Same batch-print key as the purchase-order and sales-order controls, with a
            // sales-receipt command string and tooltip.
            _dataCollection[StringResources.KeyPrnBatchButton] = new MenuItemData
            {
                Header = StringResources.LabelPrnBatchButton,
                Type = ControlType.QBCmd,
                CmdValue = "qbw:print_sales_receipts",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.LabelPrnBatchButton,
                ToolTipDescription = StringResources.BatchSalesReceiptPrintTooltip
            };

            // This is the only entry in the constructor given SmallImage instead of LargeImage, so
            // no large icon is set for it here.
            _dataCollection[StringResources.KeyAddtimecost] = new ButtonData
            {
                Label = StringResources.LabelAddtimecost,
                SmallImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_addtimecosts_18.ico", UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:rexpenses",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.LabelAddtimecost,
                ToolTipDescription = StringResources.AddtimecostTooltip
            };

            // Typed IPDSalesBtnCmd instead of QBCmd, with a CmdValue that is a bare name without
            // the qbw: prefix. This and the next three buttons form a separate command family from
            // the qbw: entries.
            _dataCollection[StringResources.KeySwipeButton] = new ButtonData
            {
                Label = StringResources.LabelSwipeButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_swipe_20.ico", UriKind.Relative),
                Type = ControlType.IPDSalesBtnCmd,
                CmdValue = "Swipe",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.LabelSwipeButton,
                ToolTipDescription = StringResources.IPDSwipeButtonTooltip
            };

            _dataCollection[StringResources.KeyScanChecksButton] = new ButtonData
            {
                Label = StringResources.LabelScanChecksButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_scancheck_20.ico", UriKind.Relative),
                Type = ControlType.IPDSalesBtnCmd,
                CmdValue = "ScanChecks",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.LabelScanChecksButton,
                ToolTipDescription = StringResources.IPDScanChecksButtonTooltip
            };

            _dataCollection[StringResources.KeySetupRecPayButton] = new ButtonData
            {
                Label = StringResources.LabelSetupRecPayButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_recurringpayment_20.ico", UriKind.Relative),
                Type = ControlType.IPDSalesBtnCmd,
                CmdValue = "SetupRecPayments",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.LabelSetupRecPayButton,
                ToolTipDescription = StringResources.IPDSetupRecPaymentsTooltip
            };

            // The four action names Swipe, ScanChecks, SetupRecPayments and AuthCapture are all
            // distinct, so each of these buttons carries its own value under the shared
            // IPDSalesBtnCmd type.
            _dataCollection[StringResources.KeyAuthCaptureButton] = new ButtonData
            {
                Label = StringResources.LabelAuthCaptureButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_authorize_20.ico", UriKind.Relative),
                Type = ControlType.IPDSalesBtnCmd,
                CmdValue = "AuthCapture",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.LabelAuthCaptureButton,
                ToolTipDescription = StringResources.IPDAuthCaptureTooltip
            };

            // Collapsed and with no CmdValue, so at construction this entry is neither visible nor
            // bound to a command string.
            _dataCollection[StringResources.KeyIPDSpotSR] = new ButtonData
            {
                Label = StringResources.LabelIPDSpotSRButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/document_18x18.png", UriKind.Relative),
                Type = ControlType.QBCmd,
                Visibility = Visibility.Collapsed,
                Connect2Bridge = ProxyToQBForms
            };

            // Runs last and reads only base keys, none of the entries written above.
            CustomizeBaseObjs();
        }
        /// <summary>
        /// Every cast here is direct, including the one on the mark-as button. So, unlike the
        /// purchase-order and sales-order versions, a mark-as entry of another type throws instead
        /// of being skipped. Print and Email share one header text. MarkAsPendingTooltip is used as
        /// a composite format string: a {0} placeholder receives the sales-receipt form name, and
        /// any placeholder index above 0 would make string.Format throw FormatException.
        /// </summary>
        private void CustomizeBaseObjs()
        {
            ((MenuItemData)_dataCollection[StringResources.KeySaveButton]).Header = StringResources.LabelSaveSalesReceiptMenuItem;
            ((MenuItemData)_dataCollection[StringResources.KeyPrintButton]).Header = StringResources.LabelPrintEmailSalesReceiptMenuItem;
            ((MenuItemData)_dataCollection[StringResources.KeyEmailButton]).Header = StringResources.LabelPrintEmailSalesReceiptMenuItem;
            ((ButtonData)_dataCollection[StringResources.KeyPreviousButton]).ToolTipDescription = StringResources.PrevButtonSalesReceiptTooltip;
            ((ButtonData)_dataCollection[StringResources.KeyNextButton]).ToolTipDescription = StringResources.NextButtonSalesReceiptTooltip;
            ((ButtonData)_dataCollection[StringResources.KeyFindButton]).ToolTipDescription = StringResources.FindSalesReceiptButtonTooltip;
            ((MenuItemData)_dataCollection[StringResources.KeySavePDFButton]).ToolTipDescription = StringResources.SaveAsPDFSalesReceiptButtonTooltip;
            ((ButtonData)_dataCollection[StringResources.KeyDuplicateButton]).ToolTipDescription = StringResources.CopySalesReceiptTooltip;
            ((ButtonData)_dataCollection[StringResources.KeyMemorizeButton]).ToolTipDescription = StringResources.MemorizeSalesReceiptTooltip;
            ((MenuItemData)_dataCollection[StringResources.KeyPrintButton]).ToolTipDescription = StringResources.PrintSalesReceiptTooltip;
            ((MenuItemData)_dataCollection[StringResources.KeyPreviewButton]).ToolTipDescription = StringResources.PreviewSalesReceiptButtonTooltip;
            ((MenuItemData)_dataCollection[StringResources.KeyEmailButton]).ToolTipDescription = StringResources.EmailSalesReceiptTooltip;
            ((MenuItemData)_dataCollection[StringResources.KeyEmailBatchButton]).ToolTipDescription = StringResources.BatchEmailSalesReceiptTooltip;
            ((CheckBoxData)_dataCollection[StringResources.KeyPrintLaterChkBox]).ToolTipDescription = StringResources.PrnLaterSalesReceiptTooltip;
            ((CheckBoxData)_dataCollection[StringResources.KeyEmailLaterChkBox]).ToolTipDescription = StringResources.EmailLaterSalesReceiptTooltip;
            ((ButtonData)_dataCollection[StringResources.KeyAttachButton]).ToolTipDescription = StringResources.AttachSalesReceiptTooltip;
            ((ButtonData)_dataCollection[StringResources.KeyTxnHistButton]).ToolTipDescription = StringResources.TransactionHistorySalesReceiptTooltip;
            ((ButtonData)_dataCollection[StringResources.KeyCustomizeTemplatesButton]).ToolTipDescription = StringResources.CustomizeSalesReceiptTooltip;
            ((ButtonData)_dataCollection[StringResources.KeyTxnJrnlButton]).ToolTipDescription = StringResources.TxnJournalSalesReceiptTooltip;
            ((ButtonData)_dataCollection[StringResources.KeyMarkAsButton]).ToolTipDescription = string.Format(StringResources.MarkAsPendingTooltip, StringResources.FormNameSalesRcpt);
            ((ButtonData)_dataCollection[StringResources.KeyNewButton]).ToolTipDescription = StringResources.NewSalesReceiptTooltip;
        }
    }
}
