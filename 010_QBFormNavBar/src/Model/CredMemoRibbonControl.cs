/*
 * Builds the ribbon control data for credit memos by adjusting the shared set of entries that the
 * base constructor has already run to supply. The constructor first swaps in a batch-print menu
 * item bound to a credit-memo print command. It then adds refund, apply-to-invoice and a hidden
 * IPD button, and finally calls CustomizeBaseObjs to change the headers and tooltips of inherited
 * entries. Each added entry carries a qbw: command string in CmdValue, except the hidden button,
 * and sets Connect2Bridge to the inherited ProxyToQBForms. C# runs the base constructor before
 * this body, so the inherited entries that CustomizeBaseObjs edits in place are expected to be
 * present by then.
 */
namespace QBFormNavBar.Model
{
    using System.Windows;
    using Properties;

    /// <summary>
    /// Ribbon controls data for credit memos
    /// </summary>
    class CredMemoRibbonControl : BaseRibbonControl
    {
        /// <summary>
        /// Initializes a new instance of the CredMemoRibbonControl class.
        /// </summary>
        /// <param name="ctrlObj">Custom control object containing delegate methods</param>
        public CredMemoRibbonControl(CommonControls ctrlObj)
            : base(ctrlObj) 
        {
            //change control types and values for base objects
            this._dataCollection[StringResources.KeyPrnBatchButton] = new MenuItemData()
            {
                Header = StringResources.LabelPrnBatchButton,
                Type = ControlType.QBCmd,
                CmdValue = "qbw:print_credit_memos",
                Connect2Bridge = this.ProxyToQBForms,
                ToolTipTitle = StringResources.LabelPrnBatchButton,
                ToolTipDescription = StringResources.BatchCreditMemoPrintTooltip,
            };

            //Add items to the collection
            this._dataCollection[StringResources.KeyGiveRefundCMButton] = new ButtonData()
            {
                Label = StringResources.LabelGiveRefundCMButton,
                SmallImage = new System.Uri("/QBFormNavBar;component/Resources/Images/rbn_creditrefund_18.ico", System.UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:refund",
                Connect2Bridge = this.ProxyToQBForms,
                ToolTipTitle = StringResources.LabelGiveRefundCMButton,
                ToolTipDescription = StringResources.UseCreditToGiveRefundTooltip,
            };
            // Adds the apply-to-invoice button beside the refund button above. Both use SmallImage
            // pack URIs, which load only if the named .ico is compiled into the QBFormNavBar
            // assembly as a WPF resource. Both set a ToolTipTitle that matches their label, so the
            // tooltip heading reads the same as the button.
            this._dataCollection[StringResources.KeyApplyInvCMButton] = new ButtonData()
            {
                Label = StringResources.LabelApplyInvCMButton,
                SmallImage = new System.Uri("/QBFormNavBar;component/Resources/Images/rbn_creditinvoice_18.ico", System.UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:apply_to_invoice",
                Connect2Bridge = this.ProxyToQBForms,
                ToolTipTitle = StringResources.LabelApplyInvCMButton,
                ToolTipDescription = StringResources.ApplyInvTooltip,
            };
            // The IPD button starts Collapsed, so WPF gives it no space on the ribbon. It sets no
            // CmdValue or tooltip, leaving those at the defaults ButtonData has. It also uses
            // LargeImage, where the other two added buttons use SmallImage.
            _dataCollection[StringResources.KeyIPDRefundCreditsButton] = new ButtonData()
            {
                Label = StringResources.LabelIPDRefundCreditsButton,
                LargeImage = new System.Uri("/QBFormNavBar;component/Resources/Images/document_18x18.png", System.UriKind.Relative),
                Type = ControlType.QBCmd,
                Visibility = Visibility.Collapsed,
                Connect2Bridge = this.ProxyToQBForms
            };
            // CustomizeBaseObjs touches none of the keys added above; it only edits inherited
            // objects by key. Every line uses an explicit cast, so an entry of another type under
            // one of those keys throws InvalidCastException and aborts construction. The Mark As
            // tooltip comes from string.Format, which puts FormNameCredMemo into the {0} slot of
            // the MarkAsPendingTooltip resource. A placeholder such as {1} in that resource would
            // throw FormatException, since only one argument is given.
            this.CustomizeBaseObjs();
        }


        /// <summary>
        /// Modify Base Object properties where necessary
        /// </summary>
        private void CustomizeBaseObjs()
        {
            ((MenuItemData)this._dataCollection[StringResources.KeySaveButton]).Header = Properties.StringResources.LabelSaveCMMenuItem;
            ((MenuItemData)this._dataCollection[StringResources.KeyPrintButton]).Header = Properties.StringResources.LabelPrintEmailCMMenuItem;
            ((MenuItemData)this._dataCollection[StringResources.KeyEmailButton]).Header = Properties.StringResources.LabelPrintEmailCMMenuItem;
            ((ButtonData)this._dataCollection[StringResources.KeyPreviousButton]).ToolTipDescription = Properties.StringResources.PrevButtonCreditMemoTooltip;
            ((ButtonData)this._dataCollection[StringResources.KeyNextButton]).ToolTipDescription = Properties.StringResources.NextCreditMemoTooltip;
            ((ButtonData)this._dataCollection[StringResources.KeyFindButton]).ToolTipDescription = Properties.StringResources.FindCreditMemoButtonTooltip;
            ((ButtonData)this._dataCollection[StringResources.KeyNewButton]).ToolTipDescription = Properties.StringResources.NewCreditMemoTooltip;
            ((MenuItemData)this._dataCollection[StringResources.KeySavePDFButton]).ToolTipDescription = Properties.StringResources.SaveAsPDFCreditMemoButtonTooltip;
            ((ButtonData)this._dataCollection[StringResources.KeyDuplicateButton]).ToolTipDescription = Properties.StringResources.CopyCreditMemoTooltip;
            ((ButtonData)this._dataCollection[StringResources.KeyMemorizeButton]).ToolTipDescription = Properties.StringResources.MemorizeCreditMemoTooltip;
            ((MenuItemData)this._dataCollection[StringResources.KeyPrintButton]).ToolTipDescription = Properties.StringResources.PrintCreditMemoTooltip;
            ((MenuItemData)this._dataCollection[StringResources.KeyPreviewButton]).ToolTipDescription = Properties.StringResources.PreviewCreditMemoButtonTooltip;
            ((MenuItemData)this._dataCollection[StringResources.KeyEmailButton]).ToolTipDescription = Properties.StringResources.EmailCreditMemoTooltip;
            ((MenuItemData)this._dataCollection[StringResources.KeyEmailBatchButton]).ToolTipDescription = Properties.StringResources.BatchEmailCreditMemoTooltip;
            ((CheckBoxData)this._dataCollection[StringResources.KeyPrintLaterChkBox]).ToolTipDescription = Properties.StringResources.PrnLaterCreditMemoTooltip;
            ((CheckBoxData)this._dataCollection[StringResources.KeyEmailLaterChkBox]).ToolTipDescription = Properties.StringResources.EmailLaterCreditMemoTooltip;
            ((ButtonData)this._dataCollection[StringResources.KeyAttachButton]).ToolTipDescription = Properties.StringResources.AttachCreditMemoTooltip;
            ((ButtonData)this._dataCollection[StringResources.KeyTxnHistButton]).ToolTipDescription = Properties.StringResources.TransactionHistoryCreditMemoTooltip;
            ((ButtonData)this._dataCollection[StringResources.KeyCustomizeTemplatesButton]).ToolTipDescription = Properties.StringResources.CustomizeCreditMemoTooltip;
            ((ButtonData)this._dataCollection[StringResources.KeyTxnJrnlButton]).ToolTipDescription = Properties.StringResources.TxnJournalCreditMemoTooltip;
            ((ButtonData)this._dataCollection[StringResources.KeyQuickRptButton]).ToolTipDescription = Properties.StringResources.QuickReportRefundsandCreditsTooltip;
            ((ButtonData)this._dataCollection[StringResources.KeyMarkAsButton]).ToolTipDescription = string.Format(Properties.StringResources.MarkAsPendingTooltip, StringResources.FormNameCredMemo);
        }
    }
}
