/*
 * Builds the ribbon data for a form whose commands print, order and set reorder reminders for
 * checks, on top of BaseRibbonControl. The base constructor runs first and fills _dataCollection
 * with shared entries. This constructor then adds the form's own entries under StringResources
 * keys and finally retunes shared ones in CustomizeBaseObjs. Every entry gets ProxyToQBForms as
 * its bridge, and its Type picks the route: ChkBox entries report their state by name, and QBCmd
 * entries send the qbw: string in CmdValue through InvokeQBCmd.
 */
using System;
using System.Windows;
using QBFormNavBar.Properties;
using QBFormNavBar.Model;

namespace QBFormNavBar.Model
{
    class WRCHKRibbonControl : BaseRibbonControl
    {
        public WRCHKRibbonControl(CommonControls commonCtrls)
            : base(commonCtrls)
        {
            // Starts Collapsed, because the initializer runs after the ControlData constructor and
            // overrides its Visible default. When executed, the ChkBox route sends "true" or
            // "false" with the name "PayOnlineState".
            _dataCollection[StringResources.KeyPayOnlineCheckBox] = new CheckBoxData()
            {
                Label = StringResources.LabelPayOnlineCheckBox,
                Type = ControlType.ChkBox,
                Visibility = Visibility.Collapsed,
                CmdValue = "PayOnlineState",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.LabelPayOnlineCheckBox,
                ToolTipDescription = StringResources.PayOnlineTooltip
            };

            // Shares the label of the entry above but has no tooltip. Only its CmdValue name
            // differs, and it also starts hidden.
            _dataCollection[StringResources.KeyPayOnlineDDCheckBox] = new CheckBoxData()
            {
                Label = StringResources.LabelPayOnlineCheckBox,
                Type = ControlType.ChkBox,
                Visibility = Visibility.Collapsed,
                CmdValue = "PayOnlineDirectDeposit",
                Connect2Bridge = ProxyToQBForms
            };

            // Same shape as the two entries above, reporting its state under "PayOnlineDiscovery".
            _dataCollection[StringResources.KeyPayOnlineDISCheckBox] = new CheckBoxData()
            {
                Label = StringResources.LabelPayOnlineCheckBox,
                Type = ControlType.ChkBox,
                Visibility = Visibility.Collapsed,
                CmdValue = "PayOnlineDiscovery",
                Connect2Bridge = ProxyToQBForms
            };

            // Sets no Visibility, so it keeps the constructor's Visible and enabled defaults.
            _dataCollection[StringResources.KeyIncludeMemoCheckBox] = new CheckBoxData()
            {
                Label = StringResources.LabelIncludeMemoCheckbox,
                Type = ControlType.ChkBox,
                Connect2Bridge = ProxyToQBForms
            };

            // A MenuItemData, so its text goes in Header, not Label. QBCmd has no case of its own
            // in ControlDataCmdHandler, so it takes the default branch, and InvokeQBCmd receives
            // "qbw:check_print_from_menu".
            _dataCollection[StringResources.KeyPrnBatchButton] = new MenuItemData()
            {
                Header = StringResources.LabelPrnBatchButton,
                Type = ControlType.QBCmd,
                CmdValue = "qbw:check_print_from_menu",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.LabelPrnBatchButton,
                ToolTipDescription = StringResources.BatchCheckPrintTooltip
            };

            // Images use WPF pack syntax "/Assembly;component/path" with UriKind.Relative,
            // resolving to a resource compiled into the QBFormNavBar assembly.
            _dataCollection[StringResources.KeyOrderChecksButton] = new ButtonData()
            {
                Label = StringResources.LabelOrderChecksButton,
                LargeImage = new System.Uri("/QBFormNavBar;component/Resources/Images/rbn_IPD_OrderChecks.ico", System.UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:FSGOrderChecksWriteCheck",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.LabelOrderChecksButton,
                ToolTipDescription = StringResources.OrderCheckTooltip,
            };

            // Hidden at start like the pay-online boxes; it shows only after some later code sets
            // its Visibility.
            _dataCollection[StringResources.KeyPrnPayStubButton] = new MenuItemData()
            {
                Header = StringResources.LabelPrnPayStubButton,
                Visibility = Visibility.Collapsed,
                Type = ControlType.QBCmd,
                CmdValue = "qbw:print_paystub",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.LabelPrnPayStubButton,
                ToolTipDescription = StringResources.PrnPayStubButtonTooltip
            };

            // The tooltip title comes from a different resource than the label. The query part of
            // CmdValue is passed to the native side unchanged, because InvokeQBCmd only forwards
            // the string.
            _dataCollection[StringResources.KeyBETButtonItem] = new ButtonData()
            {
                Label = StringResources.LabelBETButtonItem,
                LargeImage = new System.Uri("/QBFormNavBar;component/Resources/Images/bet_20_20.png", System.UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:bet?listname=check",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.LabelBETDetailedButtonItem,
                ToolTipDescription = StringResources.BETTooltip
            };

            _dataCollection[StringResources.KeyReorderReminderButton] = new ButtonData()
            {
                Label = StringResources.LabelReorderReminderButton,
                LargeImage = new System.Uri("/QBFormNavBar;component/Resources/Images/rbn_checkreminder_20.png", System.UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:SetCheckReorderReminder",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.LabelReorderReminderButton,
                ToolTipDescription = StringResources.ReorderReminderTooltip
            };

            // Runs last, after the base constructor and the additions above, so every entry it
            // edits already exists; it only touches entries the base constructor created.
            CustomizeBaseObjs();
        }

        /// <summary>
        /// Replaces form-specific text on shared base entries: the Delete and Print headers and a
        /// set of tooltip descriptions. Each cast requires the entry under that key to have the
        /// named type, and any other type throws InvalidCastException. The Print entry is set
        /// twice, once for Header and once for its tooltip.
        /// </summary>
        private void CustomizeBaseObjs()
        {           
            ((MenuItemData)(_dataCollection[StringResources.KeyDeleteButton])).Header = StringResources.LabelDeleteCheckMenuItem;
            ((MenuItemData)(_dataCollection[StringResources.KeyPrintButton])).Header = StringResources.LabelPrintWRCHkMenuItem;

            ((ButtonData)(_dataCollection[StringResources.KeySelectPOButton])).ToolTipDescription = StringResources.SelectPOForCheckTooltip;
            ((ButtonData)(_dataCollection[StringResources.KeyEnterTimeButton])).ToolTipDescription = StringResources.EnterTimeTooltip;

            //Recalculate
            ((ButtonData)(_dataCollection[StringResources.KeyReCalcButton])).ToolTipDescription = StringResources.RecalculateButtonForCheckTooltip;

            //Previous
            ((ButtonData)(_dataCollection[StringResources.KeyPreviousButton])).ToolTipDescription = StringResources.PrevButtonCheckTooltip;

            //Next
            ((ButtonData)(_dataCollection[StringResources.KeyNextButton])).ToolTipDescription = StringResources.NextButtonCheckTooltip;

            //Find
            ((ButtonData)(_dataCollection[StringResources.KeyFindButton])).ToolTipDescription = StringResources.FindCheckButtonTooltip;

            //New
            ((ButtonData)(_dataCollection[StringResources.KeyNewButton])).ToolTipDescription = StringResources.NewCheckTooltip;

            //Save As PDF
            ((MenuItemData)(_dataCollection[StringResources.KeySavePDFButton])).ToolTipDescription = StringResources.SaveAsPDFCheckButtonTooltip;

            //Copy
            ((ButtonData)(_dataCollection[StringResources.KeyDuplicateButton])).ToolTipDescription = StringResources.CopyCheckTooltip;

            //Memorize
            ((ButtonData)(_dataCollection[StringResources.KeyMemorizeButton])).ToolTipDescription = StringResources.MemorizeCheckTooltip;

            //Preview
            ((MenuItemData)(_dataCollection[StringResources.KeyPreviewButton])).ToolTipDescription = StringResources.PreviewCheckButtonTooltip;

            //Print Later
            ((CheckBoxData)(_dataCollection[StringResources.KeyPrintLaterChkBox])).ToolTipDescription = StringResources.PrnLaterCheckTooltip;

            //Transaction History
            ((ButtonData)(_dataCollection[StringResources.KeyTxnHistButton])).ToolTipDescription = StringResources.TransactionHistoryCheckTooltip;

            //Transaction Journal
            ((ButtonData)(_dataCollection[StringResources.KeyTxnJrnlButton])).ToolTipDescription = StringResources.TxnJournalCheckTooltip;

            //Print
            ((MenuItemData)(_dataCollection[StringResources.KeyPrintButton])).ToolTipDescription = StringResources.PrintBillorCheckTooltip;

            //Qiuck Rpt
            ((ButtonData)(_dataCollection[StringResources.KeyQuickRptButton])).ToolTipDescription = StringResources.QuickReportCheckTooltip;
        }
    }
}
