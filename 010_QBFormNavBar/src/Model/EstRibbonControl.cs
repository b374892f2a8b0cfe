/*
 * Builds the ribbon control data for estimates from the entries the base constructor supplies. The
 * constructor adds two letter buttons and a hidden IPD button, then calls CustomizeBaseObjs. That
 * method renames the save, print and email menu items, sets estimate tooltips, and turns the
 * inherited Mark As button into a ControlType.ActChk control keyed to "EstIsActive". The added
 * buttons set Connect2Bridge to the inherited ProxyToQBForms and, apart from the hidden one, carry
 * qbw: commands.
 */
namespace QBFormNavBar.Model
{
    using System.Windows;
    using Properties;

    /// <summary>
    /// Ribbon controls data for estimates
    /// </summary>
    class EstRibbonControl : BaseRibbonControl
    {
        /// <summary>
        /// Initializes a new instance of the EstRibbonControl class.
        /// </summary>
        /// <param name="ctrlObj">Custom control object containing delegate methods</param>
        public EstRibbonControl(CommonControls ctrlObj)
            : base(ctrlObj) 
        {
            //Add items to the collection
            this._dataCollection[StringResources.KeyLetterEstButton] = new ButtonData()
            {
                Label = StringResources.LabelLetterEstButton,
                LargeImage = new System.Uri("/QBFormNavBar;component/Resources/Images/Rbn_sendletter_20.ico", System.UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:estimate_letters?type=1",
                Connect2Bridge = this.ProxyToQBForms
            };
            // This letter button differs from the one above only in its query:
            // type=99&templategroup=8 here against type=1 there, with write_letters in place of
            // estimate_letters. Neither letter button sets a tooltip.
            this._dataCollection[StringResources.KeyCustomizeLetterEstButton] = new ButtonData()
            {
                Label = StringResources.LabelCustomizeLetterEstButton,
                LargeImage = new System.Uri("/QBFormNavBar;component/Resources/Images/rbn_cstestimatetemp_20.ico", System.UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:write_letters?type=99&templategroup=8",
                Connect2Bridge = this.ProxyToQBForms
            };
            // Starts Collapsed with no CmdValue or tooltip, so it is hidden and keeps ButtonData's
            // defaults.
            _dataCollection[StringResources.KeyEstimateIPDButton] = new ButtonData()
            {
                Label = StringResources.LabelEstimateIPDButton,
                LargeImage = new System.Uri("/QBFormNavBar;component/Resources/Images/document_18x18.png", System.UriKind.Relative),
                Type = ControlType.QBCmd,
                Visibility = Visibility.Collapsed,
                Connect2Bridge = this.ProxyToQBForms
            };

            //process base elements and customize where nessesary
            this.CustomizeBaseObjs();
        }


        /// <summary>
        /// Modify Base Object properties where necessary
        /// </summary>
        private void CustomizeBaseObjs()
        {
            ((MenuItemData)this._dataCollection[StringResources.KeySaveButton]).Header = Properties.StringResources.LabelSaveEstMenuItem;
            ((MenuItemData)this._dataCollection[StringResources.KeyPrintButton]).Header = Properties.StringResources.LabelPrintEstMenuItem;
            ((MenuItemData)this._dataCollection[StringResources.KeyEmailButton]).Header = Properties.StringResources.LabelEmailEstMenuItem;
            ((ButtonData)this._dataCollection[StringResources.KeyPreviousButton]).ToolTipDescription = Properties.StringResources.PrevButtonEstimateTooltip;
            ((ButtonData)this._dataCollection[StringResources.KeyNextButton]).ToolTipDescription = Properties.StringResources.NextButtonEstimateTooltip;
            ((ButtonData)this._dataCollection[StringResources.KeyFindButton]).ToolTipDescription = Properties.StringResources.FindEstimatesButtonTooltip;
            ((ButtonData)this._dataCollection[StringResources.KeyNewButton]).ToolTipDescription = Properties.StringResources.NewEstimateTooltip;
            ((MenuItemData)this._dataCollection[StringResources.KeySavePDFButton]).ToolTipDescription = Properties.StringResources.SaveAsPDFEstimateButtonTooltip;
            ((ButtonData)this._dataCollection[StringResources.KeyDuplicateButton]).ToolTipDescription = Properties.StringResources.CopyEstimateTooltip;
            ((ButtonData)this._dataCollection[StringResources.KeyMemorizeButton]).ToolTipDescription = Properties.StringResources.MemorizeEstimateTooltip;
            ((MenuItemData)this._dataCollection[StringResources.KeyPrintButton]).ToolTipDescription = Properties.StringResources.PrintEstimateTooltip;
            ((MenuItemData)this._dataCollection[StringResources.KeyPreviewButton]).ToolTipDescription = Properties.StringResources.PreviewEstimateButtonTooltip;
            ((MenuItemData)this._dataCollection[StringResources.KeyEmailButton]).ToolTipDescription = Properties.StringResources.EmailEstimateTooltip;
            ((MenuItemData)this._dataCollection[StringResources.KeyEmailBatchButton]).ToolTipDescription = Properties.StringResources.BatchEmailEstimateTooltip;
            ((CheckBoxData)this._dataCollection[StringResources.KeyEmailLaterChkBox]).ToolTipDescription = Properties.StringResources.EmailLaterEstimateTooltip;
            ((ButtonData)this._dataCollection[StringResources.KeyAttachButton]).ToolTipDescription = Properties.StringResources.AttachEstimateTooltip;
            ((ButtonData)this._dataCollection[StringResources.KeyTxnHistButton]).ToolTipDescription = Properties.StringResources.TransactionHistoryEstimateTooltip;
            ((ButtonData)this._dataCollection[StringResources.KeyCustomizeTemplatesButton]).ToolTipDescription = Properties.StringResources.CutomizeEstimateTooltip;
            ((ButtonData)this._dataCollection[StringResources.KeyTxnJrnlButton]).ToolTipDescription = Properties.StringResources.TxnJournalEstimateTooltip;
            ((ButtonData)this._dataCollection[StringResources.KeyQuickRptButton]).ToolTipDescription = Properties.StringResources.QuickReportEstimateTooltip;
            
            // Unlike the explicit casts above, this uses `as`. If the entry under KeyMarkAsButton
            // is not a ButtonData, markAs is null and the block is skipped instead of throwing.
            ButtonData markAs = this._dataCollection[StringResources.KeyMarkAsButton] as ButtonData;
            if (markAs != null)
            {
                // Replaces the control type the base gave Mark As, so this entry is no longer
                // handled as whatever type it had before.
                markAs.Type = ControlType.ActChk;
                // For an ActChk entry the CmdValue is the plain name "EstIsActive", not a qbw:
                // command string.
                markAs.CmdValue = "EstIsActive";
            }
        }
    }
}
