/*
 * Fills the inherited keyed collection _dataCollection with ribbon control descriptions for a
 * purchase-order form, going by its qbw: command strings, and then adjusts entries that the shared
 * base setup already holds. The base constructor runs first with the CommonControls argument. The
 * constructor then writes its own entries by key, and only after that calls CustomizeBaseObjs,
 * which rewrites headers, tooltips and the mark-as button on entries it did not add itself. Each
 * entry is plain data: label or header text, an image path, a ControlType, a command string and
 * the ProxyToQBForms value in Connect2Bridge.
 */
using System;
using QBFormNavBar.Properties;
using System.Windows;



namespace QBFormNavBar.Model
{
    class PORibbonControl : BaseRibbonControl
    {
        /// <summary>
        /// base(val) runs before this body, so whatever it places in _dataCollection already exists
        /// when the entries below are written and when CustomizeBaseObjs reads entries back at the
        /// end; the argument is passed straight through and not kept here.
        /// </summary>
        public PORibbonControl(CommonControls val)
            : base(val)
        {            
            // The batch-print entry is a MenuItemData, so its text goes in Header instead of Label
            // and it sets no image; its command string asks for purchase orders to be printed as a
            // batch.
            _dataCollection[StringResources.KeyPrnBatchButton] = new MenuItemData
            {
                Header = StringResources.LabelPrnBatchButton,
                Type = ControlType.QBCmd,
                CmdValue = "qbw:print_purchase_orders",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.LabelPrnBatchButton,
                ToolTipDescription = StringResources.BatchPOPrintTooltip
            };
            
            // This button has a label, image and command but no tooltip title or description,
            // unlike the other visible buttons in this constructor.
            _dataCollection[StringResources.KeyItemListButton] = new ButtonData
            {
                Label = StringResources.LabelItemListButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/document_18x18.png", UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:items",
                Connect2Bridge = ProxyToQBForms,
                
            };

            // Image paths are relative WPF resource URIs of the form /Assembly;component/path, so
            // the icon files must be built into the QBFormNavBar assembly as resources for them to
            // resolve.
            _dataCollection[StringResources.KeyOpenPOButton] = new ButtonData
            {
                Label = StringResources.LabelOpenPOButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_openpo_20.ico", UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:open_purchase_orders",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.LabelOpenPOButton,
                ToolTipDescription = StringResources.OpenPOsTooltip
                
            };

            // The qbw: entries here differ only in label, icon, tooltip and the command text after
            // the qbw: prefix; Type is QBCmd for all of them.
            _dataCollection[StringResources.KeyOpenPOByJobButton] = new ButtonData
            {
                Label = StringResources.LabelOpenPOByJobButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_openpojob_20.ico", UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:open_pobyjob",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.LabelOpenPOByJobButton,
                ToolTipDescription = StringResources.OpenPOsByJobTooltip
                
            };

            _dataCollection[StringResources.KeyPurchaseByItemDetailButton] = new ButtonData
            {
                Label = StringResources.LabelPurchaseByItemDetailButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_purchaseitemdetail_20.ico", UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:item_purchases_detail",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.LabelPurchaseByItemDetailButton,
                ToolTipDescription = StringResources.PurchaseByItemTooltip
                
            };

            // Collapsed and with no CmdValue, so at construction this entry is neither visible nor
            // bound to a command string.
            _dataCollection[StringResources.KeyIPDPOButton] = new ButtonData
            {
                Label = StringResources.LabelIPDPOButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/document_18x18.png", UriKind.Relative),
                Type = ControlType.QBCmd,
                Visibility = Visibility.Collapsed,
                Connect2Bridge = ProxyToQBForms
            };

            // CustomizeBaseObjs touches only keys this constructor does not write, so it depends
            // on the base constructor having filled them, not on the entries above.
            CustomizeBaseObjs();
        }

        

        /// <summary>
        /// Each line fetches an entry by key and casts it directly. A wrong type throws
        /// InvalidCastException, and a null entry throws NullReferenceException on the property
        /// set, so every key here must already hold an object of the named type. The Print and
        /// Email menu items get the same header text, and the Print item's ToolTipDescription is
        /// set further down on the same object.
        /// </summary>
        private void CustomizeBaseObjs()
        {
            ((MenuItemData)_dataCollection[StringResources.KeySaveButton]).Header = StringResources.LabelSavePOMenuItem;
            ((MenuItemData)_dataCollection[StringResources.KeyPrintButton]).Header = StringResources.LabelPrintEmailPOMenuItem;
            ((MenuItemData)_dataCollection[StringResources.KeyEmailButton]).Header = StringResources.LabelPrintEmailPOMenuItem;
            ((ButtonData)_dataCollection[StringResources.KeyPreviousButton]).ToolTipDescription = StringResources.PrevButtonPOTooltip;
            ((ButtonData)_dataCollection[StringResources.KeyNextButton]).ToolTipDescription = StringResources.NextButtonPOTooltip;
            ((ButtonData)_dataCollection[StringResources.KeyFindButton]).ToolTipDescription = StringResources.FindPOButtonTooltip;
            ((ButtonData)_dataCollection[StringResources.KeyNewButton]).ToolTipDescription = StringResources.NewPOTooltip;
            ((MenuItemData)_dataCollection[StringResources.KeySavePDFButton]).ToolTipDescription = StringResources.SaveAsPDFPOButtonTooltip;
            ((ButtonData)_dataCollection[StringResources.KeyDuplicateButton]).ToolTipDescription = StringResources.CopyPOTooltip;
            ((ButtonData)_dataCollection[StringResources.KeyMemorizeButton]).ToolTipDescription = StringResources.MemorizePOTooltip;
            ((MenuItemData)_dataCollection[StringResources.KeyPrintButton]).ToolTipDescription = StringResources.PrintPOTooltip;
            ((MenuItemData)_dataCollection[StringResources.KeyPreviewButton]).ToolTipDescription = StringResources.PreviewPOButtonTooltip;
            ((MenuItemData)_dataCollection[StringResources.KeyEmailButton]).ToolTipDescription = StringResources.EmailPOTooltip;
            ((MenuItemData)_dataCollection[StringResources.KeyEmailBatchButton]).ToolTipDescription = StringResources.BatchEmailPOTooltip;
            ((CheckBoxData)_dataCollection[StringResources.KeyPrintLaterChkBox]).ToolTipDescription = StringResources.PrnLaterPOTooltip;
            ((CheckBoxData)_dataCollection[StringResources.KeyEmailLaterChkBox]).ToolTipDescription = StringResources.EmailLaterPOTooltip;
            ((ButtonData)_dataCollection[StringResources.KeyAttachButton]).ToolTipDescription = StringResources.AttachPOTooltip;
            ((ButtonData)_dataCollection[StringResources.KeyTxnHistButton]).ToolTipDescription = StringResources.TransactionHistoryPOTooltip;
            ((ButtonData)_dataCollection[StringResources.KeyCustomizeTemplatesButton]).ToolTipDescription = StringResources.CustomizePOTooltip;
            ((ButtonData)_dataCollection[StringResources.KeyTxnJrnlButton]).ToolTipDescription = StringResources.TxnJournalPOTooltip;
            ((ButtonData)_dataCollection[StringResources.KeyQuickRptButton]).ToolTipDescription = StringResources.QuickReportPOTooltip;

            // Unlike the lines above, this uses as, so an entry of another type, or null, yields
            // null and the change is skipped instead of throwing.
            ButtonData obj = (_dataCollection[StringResources.KeyMarkAsButton] as ButtonData);
            if (obj != null)
            {
                // Only the control type and command value change here; the button keeps its other
                // base settings such as label and image.
                obj.Type = ControlType.ActChk;
                obj.CmdValue = "Closed";
            }
        }
    }
}
