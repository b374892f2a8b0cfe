/*
 * Extends the base ribbon data with a bill-entry command button and two collapsed entries, then
 * relabels one base button and replaces four base tooltips. The base constructor must have filled
 * the keys that CustomizeBaseObjs reads, because those entries are not created here.
 */
using System;
using QBFormNavBar.Properties;
using System.Windows;



namespace QBFormNavBar.Model
{
    class RecvItemsRibbonControl : BaseRibbonControl
    {
        public RecvItemsRibbonControl(CommonControls ctrlObj)
            : base(ctrlObj)
        {
            _dataCollection[StringResources.KeyEnterBillButton] = new ButtonData
            {
                Label = StringResources.LabelEnterBillButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/document_18x18.png", UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:bill",
                Connect2Bridge = ProxyToQBForms
            };

            // Collapsed and with no CmdValue, so at construction this entry is neither visible nor
            // bound to a command string.
            _dataCollection[StringResources.KeyIPDReceiveItemButton] = new ButtonData
            {
                Label = StringResources.LabelIPDReceiveItemButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/document_18x18.png", UriKind.Relative),
                Type = ControlType.QBCmd,
                Visibility = Visibility.Collapsed,
                Connect2Bridge = ProxyToQBForms
            };

            // Label and Header are set to the same text. Like the entry above, it starts
            // collapsed, even though it carries a full command string and tooltip.
            _dataCollection[StringResources.KeyPrnStockButton] = new MenuItemData
            {
                Label = StringResources.LabelPrnStockButton,
                Header = StringResources.LabelPrnStockButton,
                Type = ControlType.QBCmd,
                CmdValue = "qbw:printstocklist",
                Visibility = Visibility.Collapsed,
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.LabelPrnStockButton,
                ToolTipDescription = StringResources.PrnStockTooltip
            };

            CustomizeBaseObjs();
        }

        /// <summary>
        /// Every line uses a direct cast, so each key must already hold an entry of the cast type.
        /// A wrong type throws InvalidCastException, and a null entry fails on the property set.
        /// </summary>
        private void CustomizeBaseObjs()
        {
            ((ButtonData)_dataCollection[StringResources.KeySelectPOButton]).Label = StringResources.LabelSelectRelatedTxnsButton;
            ((ButtonData)_dataCollection[StringResources.KeyQuickRptButton]).ToolTipDescription = StringResources.QuickReportItemReceiptTooltip;
            ((ButtonData)_dataCollection[StringResources.KeyTxnJrnlButton]).ToolTipDescription = StringResources.TxnJournalItemReceiptTooltip;
            ((MenuItemData)_dataCollection[StringResources.KeyPrintButton]).ToolTipDescription = StringResources.PrintBillorCheckTooltip;
        }
    }
}
