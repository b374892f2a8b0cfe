/*
 * Sets up ribbon data for a sales-order form, going by its qbw: command strings. The base
 * constructor fills the shared entries first. This constructor then writes a batch-print item, two
 * pick-list menu items and a collapsed entry, and CustomizeBaseObjs rewrites headers and tooltips
 * on base entries. The mark-as button is turned into an ActChk control with "Closed" as its
 * command value when the entry is a ButtonData.
 */
using System;
using QBFormNavBar.Properties;
using System.Windows;




namespace QBFormNavBar.Model
{
    class SORibbonControl : BaseRibbonControl
    {

        public SORibbonControl(CommonControls ctrlObj)
            : base(ctrlObj)
        {
            // Uses the same key that the purchase-order and sales-receipt controls use for batch
            // printing; only the command string and tooltip text differ between the forms.
            _dataCollection[StringResources.KeyPrnBatchButton] = new MenuItemData
            {
                Header = StringResources.LabelPrnBatchButton,
                Type = ControlType.QBCmd,
                CmdValue = "qbw:print_sales_orders",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.LabelPrnBatchButton,
                ToolTipDescription = StringResources.BatchSOPrintTooltip
            };
           
            // The two pick-list items set no tooltip title or description, so they carry only
            // header text, a command and the bridge value.
            _dataCollection[StringResources.KeyPrnPickListButton] = new MenuItemData
            {
                Header = StringResources.LabelPrnPickListButton,
                Type = ControlType.QBCmd,
                CmdValue = "qbw:so_print_pick_list",
                Connect2Bridge = ProxyToQBForms
            };

            // Differs from the entry above only in its header and its sorted-list command string.
            _dataCollection[StringResources.KeyPrnSortedPickListButton] = new MenuItemData
            {
                Header = StringResources.LabelPrnSortedPickListButton,
                Type = ControlType.QBCmd,
                CmdValue = "qbw:so_print_sorted_pick_list",
                Connect2Bridge = ProxyToQBForms
            };

            // Collapsed and with no CmdValue, so at construction this entry is neither visible nor
            // bound to a command string.
            _dataCollection[StringResources.KeyIPDSOButton] = new ButtonData
            {
                Label = StringResources.LabelIPDSOButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/document_18x18.png", UriKind.Relative),
                Type = ControlType.QBCmd,
                Visibility = Visibility.Collapsed,
                Connect2Bridge = ProxyToQBForms
            };

            CustomizeBaseObjs();
        }

        /// <summary>
        /// Direct casts mean each key must already hold an entry of the cast type, or the line
        /// throws. Print and Email receive the same header text. This version also sets the
        /// create-invoice tooltip, which requires the base set to contain KeyCreateInvButton as a
        /// ButtonData.
        /// </summary>
        private void CustomizeBaseObjs()
        {
            ((MenuItemData)_dataCollection[StringResources.KeySaveButton]).Header = StringResources.LabelSaveSOMenuItem;
            ((MenuItemData)_dataCollection[StringResources.KeyPrintButton]).Header = StringResources.LabelPrintEmailSOMenuItem;
            ((MenuItemData)_dataCollection[StringResources.KeyEmailButton]).Header = StringResources.LabelPrintEmailSOMenuItem;
            ((ButtonData)_dataCollection[StringResources.KeyCreateInvButton]).ToolTipDescription = StringResources.CreateInvoiceFromSalesOrderTooltip;
            ((ButtonData)_dataCollection[StringResources.KeyPreviousButton]).ToolTipDescription = StringResources.PrevButtonSOTooltip;
            ((ButtonData)_dataCollection[StringResources.KeyNextButton]).ToolTipDescription = StringResources.NextButtonSOTooltip;
            ((ButtonData)_dataCollection[StringResources.KeyFindButton]).ToolTipDescription = StringResources.FindSOButtonTooltip;
            ((ButtonData)_dataCollection[StringResources.KeyNewButton]).ToolTipDescription = StringResources.NewSOTooltip;
            ((MenuItemData)_dataCollection[StringResources.KeySavePDFButton]).ToolTipDescription = StringResources.SaveAsPDFSOButtonTooltip;
            ((ButtonData)_dataCollection[StringResources.KeyDuplicateButton]).ToolTipDescription = StringResources.CopySOTooltip;
            ((ButtonData)_dataCollection[StringResources.KeyMemorizeButton]).ToolTipDescription = StringResources.MemorizeSOTooltip;
            ((MenuItemData)_dataCollection[StringResources.KeyPrintButton]).ToolTipDescription = StringResources.PrintSOTooltip;
            ((MenuItemData)_dataCollection[StringResources.KeyPreviewButton]).ToolTipDescription = StringResources.PreviewSOButtonTooltip;
            ((MenuItemData)_dataCollection[StringResources.KeyEmailButton]).ToolTipDescription = StringResources.EmailSOTooltip;
            ((MenuItemData)_dataCollection[StringResources.KeyEmailBatchButton]).ToolTipDescription = StringResources.BatchEmailSOTooltip;
            ((CheckBoxData)_dataCollection[StringResources.KeyPrintLaterChkBox]).ToolTipDescription = StringResources.PrnLaterSOTooltip;
            ((CheckBoxData)_dataCollection[StringResources.KeyEmailLaterChkBox]).ToolTipDescription = StringResources.EmailLaterSOTooltip;
            ((ButtonData)_dataCollection[StringResources.KeyAttachButton]).ToolTipDescription = StringResources.AttachSOTooltip;
            ((ButtonData)_dataCollection[StringResources.KeyTxnHistButton]).ToolTipDescription = StringResources.TransactionHistorySOTooltip;
            ((ButtonData)_dataCollection[StringResources.KeyCustomizeTemplatesButton]).ToolTipDescription =StringResources.CutomizeSOTooltip;
            ((ButtonData)_dataCollection[StringResources.KeyTxnJrnlButton]).ToolTipDescription = StringResources.TxnJournalSOTooltip;
            // The as cast makes this step optional: an entry of another type, or null, leaves obj
            // null and the mark-as change is skipped.
            ButtonData obj = (_dataCollection[StringResources.KeyMarkAsButton] as ButtonData);
            if (obj != null)
            {
                // Only Type and CmdValue are replaced; the button's other base settings stay as
                // they were.
                obj.Type = ControlType.ActChk;
                obj.CmdValue = "Closed";
            }
        }

        
    }
}
