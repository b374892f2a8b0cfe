/*
 * Builds the ribbon control data for credit card charges on top of the entries the base
 * constructor supplies. The constructor puts a download-charges button under KeyDownloadCCButton
 * and adds receive-items, batch-edit and a hidden IPD button. It then calls CustomizeBaseObjs,
 * which only rewrites tooltip descriptions of inherited entries. Every entry created here is typed
 * ControlType.QBCmd and sets Connect2Bridge to the inherited ProxyToQBForms, and all but the
 * hidden button carry a qbw: command.
 */
namespace QBFormNavBar.Model
{
    using System.Windows;
    using Properties;

    /// <summary>
    /// Ribbon controls data for credit card chrages
    /// </summary>
    class CreditCardRibbonControl : BaseRibbonControl
    {
        /// <summary>
        /// Initializes a new instance of the CreditCardRibbonControl class.
        /// </summary>
        /// <param name="ctrlObj">Custom control object containing delegate methods</param>
        public CreditCardRibbonControl(CommonControls ctrlObj)
            : base(ctrlObj) 
        {
            //change control types and values for base objects
            _dataCollection[StringResources.KeyDownloadCCButton] = new ButtonData()
            {
                Label = StringResources.LabelDownloadCCButton,
                SmallImage = new System.Uri("/QBFormNavBar;component/Resources/Images/rbn_downloadcharges_18.ico", System.UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:online_banking_select",
                Connect2Bridge = this.ProxyToQBForms,
                ToolTipTitle = StringResources.LabelDownloadCCButton,
                ToolTipDescription = StringResources.DownloadCardChargesTooltip,
            };

            //Add items to the collection
            _dataCollection[StringResources.KeyReceiveItemsButton] = new ButtonData()
            {
                Label = StringResources.LabelReceiveItemsButton,
                SmallImage = new System.Uri("/QBFormNavBar;component/Resources/Images/document_18x18.png", System.UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:itemreceipt",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.LabelReceiveItemsButton,
                ToolTipDescription = StringResources.RecvItemTooltip,
            };
            // The batch-edit command names its target list in a query string, listname=creditcard,
            // on the same qbw: command other forms could pass with another list. Its ToolTipTitle
            // uses a separate detailed label rather than the short Label shown on the button.
            _dataCollection[StringResources.KeyBETButtonItem] = new ButtonData()
            {
                Label = StringResources.LabelBETButtonItem,
                LargeImage = new System.Uri("/QBFormNavBar;component/Resources/Images/bet_20_20.png", System.UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:bet?listname=creditcard",
                ToolTipTitle = StringResources.LabelBETDetailedButtonItem,
                ToolTipDescription = StringResources.BETTooltip,
                Connect2Bridge = this.ProxyToQBForms,
            };
            // Created Collapsed, with no CmdValue and no tooltip, so it takes no ribbon space and
            // keeps ButtonData's defaults for the rest.
            _dataCollection[StringResources.KeyIPDCCChargesButton] = new ButtonData()
            {
                Label = StringResources.LabelIPDCCChargesButton,
                LargeImage = new System.Uri("/QBFormNavBar;component/Resources/Images/document_18x18.png", System.UriKind.Relative),
                Type = ControlType.QBCmd,
                Visibility = Visibility.Collapsed,
                Connect2Bridge = this.ProxyToQBForms
            };

            // Unlike the credit memo and estimate versions, this CustomizeBaseObjs changes no
            // headers and sets no email, print-later or Mark As tooltips, so those entries keep
            // whatever the base gave them. Its explicit casts throw InvalidCastException if a key
            // holds an object of another type.
            this.CustomizeBaseObjs();
        }


        /// <summary>
        /// Modify Base Object properties where necessary
        /// </summary>
        private void CustomizeBaseObjs()
        {
            ((ButtonData)this._dataCollection[StringResources.KeyPreviousButton]).ToolTipDescription = Properties.StringResources.PrevButtonCreditCardChargeTooltip;
            ((ButtonData)this._dataCollection[StringResources.KeyNextButton]).ToolTipDescription = Properties.StringResources.NextButtonCCTooltip;
            ((ButtonData)this._dataCollection[StringResources.KeyFindButton]).ToolTipDescription = Properties.StringResources.FindButtonCCTooltip;
            ((ButtonData)this._dataCollection[StringResources.KeyNewButton]).ToolTipDescription = Properties.StringResources.NewCCTooltip;
            ((MenuItemData)this._dataCollection[StringResources.KeySavePDFButton]).ToolTipDescription = Properties.StringResources.SaveAsPDFCCButtonTooltip;
            ((ButtonData)this._dataCollection[StringResources.KeyDuplicateButton]).ToolTipDescription = Properties.StringResources.CopyCCTooltip;
            ((ButtonData)this._dataCollection[StringResources.KeyMemorizeButton]).ToolTipDescription = Properties.StringResources.MemorizeCCTooltip;
            ((MenuItemData)this._dataCollection[StringResources.KeyPrintButton]).ToolTipDescription = Properties.StringResources.PrintCCTooltip;
            ((MenuItemData)this._dataCollection[StringResources.KeyPreviewButton]).ToolTipDescription = Properties.StringResources.PreviewCCButtonTooltip;
            ((ButtonData)this._dataCollection[StringResources.KeyAttachButton]).ToolTipDescription = Properties.StringResources.AttachCCTooltip;
            ((ButtonData)this._dataCollection[StringResources.KeyTxnHistButton]).ToolTipDescription = Properties.StringResources.TransactionHistoryCCTooltip;
            ((ButtonData)this._dataCollection[StringResources.KeyTxnJrnlButton]).ToolTipDescription = Properties.StringResources.TxnJournalCCTooltip;
            ((ButtonData)this._dataCollection[StringResources.KeyQuickRptButton]).ToolTipDescription = Properties.StringResources.QuickReportCreditCardChargeTooltip;
        }
    }
}
