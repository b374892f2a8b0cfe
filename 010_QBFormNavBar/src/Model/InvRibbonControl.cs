/*
 * Builds the ribbon data for the invoice form. Once the base constructor has run, this constructor
 * stores one descriptor for each invoice-specific control in the shared _dataCollection, keyed by
 * a StringResources key. It then calls CustomizeBaseObjs to retitle and re-describe entries that
 * this class never adds itself. Each descriptor is a ButtonData, MenuItemData or CheckBoxData that
 * sets a Type, usually a CmdValue naming what to run, and ProxyToQBForms as its Connect2Bridge
 * target. Most QBCmd entries carry "qbw:" command strings, the single MenuCmd entry carries a
 * plain name, and the checkbox carries a field-like name.
 */
namespace QBFormNavBar.Model
{
    using QBFormNavBar.Properties;
    using System;
    using System.Windows;

    public class InvRibbonControl : BaseRibbonControl
    {
        public InvRibbonControl(CommonControls ctrlObj) : base(ctrlObj)
        {
            // A menu-only entry: it sets Header for the menu text and has no Label or image,
            // unlike the ButtonData entries below, which pair a Label with an icon.
            _dataCollection[StringResources.KeyPrnBatchButton] = new MenuItemData
            {
                Header = StringResources.LabelPrnBatchButton,
                Type = ControlType.QBCmd,
                CmdValue = "qbw:print_invoices",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.LabelPrnBatchButton,
                ToolTipDescription = StringResources.BatchInvoicePrintTooltip,
            };

            // Images are relative WPF pack paths into this assembly's Resources/Images folder.
            // This button uses LargeImage, while the next four use SmallImage. Its command string
            // carries a query part after "?", in the manner of a URI.
            _dataCollection[StringResources.KeyRecvPaymentsButton] = new ButtonData
            {
                Label = StringResources.LabelRecvPaymentsButton,
                LargeImage = new Uri(@"/QBFormNavBar;component/Resources/Images/rbn_receivepayments_20.ico", UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:recvpmts?source=InvoiceScreen",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.LabelRecvPaymentsButton,
                ToolTipDescription = StringResources.ReceivePaymentTooltip,
            };

            // This entry and the next three share one pattern: a SmallImage, a QBCmd "qbw:"
            // command, and a tooltip title taken from the button's own label resource.
            _dataCollection[StringResources.KeyDoCreditMemoButton] = new ButtonData
            {
                Label = StringResources.LabelDoCreditMemoButton,
                SmallImage = new Uri(@"/QBFormNavBar;component/Resources/Images/rbn_refundcredits_18.ico", UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:creditmemo",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.LabelDoCreditMemoButton,
                ToolTipDescription = StringResources.CreditMemoButtonTooltip,
            };

            _dataCollection[StringResources.KeyApplyCreditsButton] = new ButtonData
            {
                Label = StringResources.LabelApplyCreditsButton,
                SmallImage = new Uri(@"/QBFormNavBar;component/Resources/Images/rbn_applycredits_18.ico", UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:apply_credits_to_invoice",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.LabelApplyCreditsButton,
                ToolTipDescription = StringResources.ApplyCreditsTooltip,
            };

            _dataCollection[StringResources.KeyBatchInvoiceButton] = new ButtonData
            {
                Label = StringResources.LabelBatchInvoiceButton,
                SmallImage = new Uri(@"/QBFormNavBar;component/Resources/Images/rbn_batchinvoice_18.ico", UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:batchinvoice",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.LabelBatchInvoiceButton,
                ToolTipDescription = StringResources.CreateBatchTooltip,
            };

            // Uses the same command string and icon as the add-time-cost button in
            // OlbSalesRcptRibbonControl, but is stored under a different key,
            // KeyAddTimeCostButton.
            _dataCollection[StringResources.KeyAddTimeCostButton] = new ButtonData
            {
                Label = StringResources.LabelAddTimeCostButton,
                SmallImage = new Uri(@"/QBFormNavBar;component/Resources/Images/rbn_addtimecosts_18.ico", UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:rexpenses",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.LabelAddTimeCostButton,
                ToolTipDescription = StringResources.AddTimeCostButtonTooltip,
            };

            // Unlike most QBCmd entries in this constructor, its command string has no "qbw:"
            // prefix.
            _dataCollection[StringResources.KeyMailInvoiceButton] = new ButtonData
            {
                Label = StringResources.LabelMailInvoiceButton,
                LargeImage = new Uri(@"/QBFormNavBar;component/Resources/Images/Rbn_mailinvoice_20.ico", UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "paper_mail_form_now",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.LabelMailInvoiceButton,
                ToolTipDescription = StringResources.MailInvoiceButtonTooltip,
            };

            // Sets both Label and Header, so one descriptor supplies a button caption and a
            // separate menu-item caption from two different resources.
            _dataCollection[StringResources.KeySendLetterButton] = new MenuItemData
            {
                Label = StringResources.LabelSendLetterButton,
                Header = StringResources.LabelSendLetterMenuItem,
                LargeImage = new Uri(@"/QBFormNavBar;component/Resources/Images/Rbn_sendletter_20.ico", UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:invoice_letters?type=1",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.LabelSendLetterButton,
                ToolTipDescription = StringResources.SendLetterButtonTooltip,
            };

            // A menu-only companion to the send-letter entry. Its command passes two query values,
            // type and templategroup, after "?".
            _dataCollection[StringResources.KeyCustomizeLetterButton] = new MenuItemData
            {
                Header = StringResources.LabelCustomizeLetterMenuItem,
                Type = ControlType.QBCmd,
                CmdValue = "qbw:write_letters?type=99&templategroup=7",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.LabelCustomizeLetterMenuItem,
                ToolTipDescription = StringResources.CustomizeLetterButtonTooltip,
            };

            // The only MenuCmd entry added here: CmdValue is a plain name rather than a "qbw:"
            // command, and no tooltip title or description is set.
            _dataCollection[StringResources.KeyFinanceChargeButton] = new ButtonData
            {
                Label = StringResources.LabelFinanceChargeButton,
                LargeImage = new Uri(@"/QBFormNavBar;component/Resources/Images/rbn_financecharge_20.ico", UriKind.Relative),
                Type = ControlType.MenuCmd,
                CmdValue = "FinanceCharge",
                Connect2Bridge = ProxyToQBForms,
            };

            _dataCollection[StringResources.KeyProgressButton] = new ButtonData
            {
                Label = StringResources.KeyProgressButton,
                LargeImage = new Uri(@"/QBFormNavBar;component/Resources/Images/rbn_progress_20.ico", UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:progressinv",
                Connect2Bridge = ProxyToQBForms,
            };

            _dataCollection[StringResources.KeyOnlinePaymentButton] = new MenuItemData
            {
                Label = StringResources.LabelOnlinePaymentButton,
                Type = ControlType.QBCmd,
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.OnlinePayButtonTooltipTitle,
                ToolTipDescription = StringResources.OnlinePayButtonTooltip,
            };

            _dataCollection[StringResources.KeyAboutOnlinePaymentButton] = new MenuItemData
            {
                Label = StringResources.LabelAboutOnlinePaymentButton,
                Header = StringResources.LabelAboutOnlinePaymentButton,
                Type = ControlType.QBCmd,
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.AboutOnlinePayButtonTooltipTitle,
                ToolTipDescription = StringResources.AboutOnlinePayButtonTooltip,
            };

            // The third of the online-payment entries. All three take their tooltip titles from
            // dedicated tooltip-title resources rather than reusing the label resource.
            _dataCollection[StringResources.KeyOnlinePaymentSettingsButton] = new MenuItemData
            {
                Label = StringResources.LabelOnlinePaymentSettingsButton,
                Header = StringResources.LabelOnlinePaymentSettingsButton,
                Type = ControlType.QBCmd,
                CmdValue = "qbw:OnlinePayments",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.OnlinePaySettingsButtonTooltipTitle,
                ToolTipDescription = StringResources.OnlinePaySettingsButtonTooltip,
            };

            // The only CheckBoxData this class adds. It uses Type ChkBox, and its CmdValue is a
            // field-like name rather than a command string.
            _dataCollection[StringResources.KeyMailLaterChkBox] = new CheckBoxData
            {
                Label = StringResources.LabelMailLaterChkBox,
                Type = ControlType.ChkBox,
                CmdValue = "ToBeMailed",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.LabelMailLaterChkBox,
                ToolTipDescription = StringResources.MailLaterTooltip,
            };
             
            // Runs last, after the base constructor and every addition above. The entries it edits
            // all come from keys this constructor never assigns.
            CustomizeBaseObjs();
        }

        /// <summary>
        /// Adjusts shared entries for the invoice form. None of these keys is assigned in this
        /// class, so the entries must already be in _dataCollection when it runs. Each direct cast
        /// fixes the descriptor type it expects, and an entry of another type throws
        /// InvalidCastException during construction. Only Header, Label and ToolTipDescription
        /// change here; titles, commands and images are left as they were.
        /// </summary>
        private void CustomizeBaseObjs()
        {
            ((MenuItemData)_dataCollection[StringResources.KeySaveButton]).Header = StringResources.LabelSaveInvMenuItem;
            ((MenuItemData)_dataCollection[StringResources.KeyPrintButton]).Header = StringResources.LabelPrintEmailInvMenuItem;
            ((MenuItemData)_dataCollection[StringResources.KeyEmailButton]).Header = StringResources.LabelPrintEmailInvMenuItem;

            ((ButtonData)_dataCollection[StringResources.KeyMarkAsButton]).Label = StringResources.LabelMarkAsPendingButton;
 
            ((ButtonData)_dataCollection[StringResources.KeyPreviousButton]).ToolTipDescription = StringResources.PrevButtonInvoiceTooltip;
            ((ButtonData)_dataCollection[StringResources.KeyNextButton]).ToolTipDescription = StringResources.NextButtonInvoiceTooltip;
            ((ButtonData)_dataCollection[StringResources.KeyFindButton]).ToolTipDescription = StringResources.FindInvoiceButtonTooltip;
            ((ButtonData)_dataCollection[StringResources.KeyNewButton]).ToolTipDescription = StringResources.NewInvoiceTooltip;
            ((MenuItemData)_dataCollection[StringResources.KeySavePDFButton]).ToolTipDescription = StringResources.SaveAsPDFInvoiceButtonTooltip;
            ((ButtonData)_dataCollection[StringResources.KeyDuplicateButton]).ToolTipDescription = StringResources.CopyInvoiceTooltip;
            ((ButtonData)_dataCollection[StringResources.KeyMemorizeButton]).ToolTipDescription = StringResources.MemorizeInvoiceTooltip;
            ((MenuItemData)_dataCollection[StringResources.KeyPrintButton]).ToolTipDescription = StringResources.PrintInvoiceTooltip;
            ((MenuItemData)_dataCollection[StringResources.KeyPreviewButton]).ToolTipDescription = StringResources.PreviewInvoiceButtonTooltip;
            ((MenuItemData)_dataCollection[StringResources.KeyEmailButton]).ToolTipDescription = StringResources.EmailInvoiceTooltip;
            ((MenuItemData)_dataCollection[StringResources.KeyEmailBatchButton]).ToolTipDescription = StringResources.BatchEmailInvoiceTooltip;
            ((CheckBoxData)_dataCollection[StringResources.KeyPrintLaterChkBox]).ToolTipDescription = StringResources.PrnLaterInvoiceTooltip;
            ((CheckBoxData)_dataCollection[StringResources.KeyEmailLaterChkBox]).ToolTipDescription = StringResources.EmailLaterInvoiceTooltip;
            ((ButtonData)_dataCollection[StringResources.KeyAttachButton]).ToolTipDescription = StringResources.AttachInvoiceTooltip;
            ((ButtonData)_dataCollection[StringResources.KeyTxnHistButton]).ToolTipDescription = StringResources.TransactionHistoryInvoiceTooltip;
            ((ButtonData)_dataCollection[StringResources.KeyMarkAsButton]).ToolTipDescription = string.Format(StringResources.MarkAsPendingTooltip, StringResources.FormNameInvoice);

        }
    }
}
