/*
 * Builds the ribbon control data for General Journal entries on top of the base constructor's
 * shared entries. It adds reverse, export, hide/show list and adjusting-entries buttons, an
 * Entries Entered menu item, five report menu items and a hidden IPD button. It then calls
 * CustomizeBaseObjs, which sets journal-entry tooltips and gives the inherited Find button a
 * journal-specific command. Entries set Connect2Bridge to the inherited ProxyToQBForms, and most
 * carry a qbw: command, though the hide/show button uses a transaction-button type instead.
 */
namespace QBFormNavBar.Model
{
    using System.Windows;
    using Properties;

    /// <summary>
    /// Ribbon controls data for General Journal entries
    /// </summary>
    class GeneralJournalRibbonControl : BaseRibbonControl
    {
        /// <summary>
        /// Initializes a new instance of the GeneralJournalRibbonControl class.
        /// </summary>
        /// <param name="ctrlObj">Custom control object containing delegate methods</param>
        public GeneralJournalRibbonControl(CommonControls ctrlObj)
            : base(ctrlObj) 
        {
            //Add items to the collection
            _dataCollection[StringResources.KeyReverseButton] = new ButtonData()
            {
                Label = StringResources.LabelReverseButton,
                LargeImage = new System.Uri("/QBFormNavBar;component/Resources/Images/rbn_reverse_20.ico", System.UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:reverse",
                Connect2Bridge = this.ProxyToQBForms,
            };
            // The export entry uses a separate detailed label for its ToolTipTitle and a PNG image
            // where most others use .ico files.
            _dataCollection[StringResources.KeyExportGJEMenuItem] = new ButtonData()
            {
                Label = StringResources.LabelExportGJEMenuItem,
                LargeImage = new System.Uri("/QBFormNavBar;component/Resources/Images/SendGJEs20.png", System.UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:exportGJE",
                ToolTipTitle = StringResources.LabelExportGJEDetailedMenuItem,
                ToolTipDescription = StringResources.ExportGJETooltip,
                Connect2Bridge = this.ProxyToQBForms,
            };
            // Typed TxnBtn rather than QBCmd, with its own key reused as CmdValue. It therefore
            // carries a ribbon key, not a qbw: command string.
            _dataCollection[StringResources.KeyHideShowListButton] = new ButtonData()
            {
                Label = StringResources.LabelHideShowListButton,
                LargeImage = new System.Uri("/QBFormNavBar;component/Resources/Images/rbn_hidelist_20.ico", System.UriKind.Relative),
                Type = ControlType.TxnBtn,
                CmdValue = StringResources.KeyHideShowListButton,
                Connect2Bridge = this.ProxyToQBForms,
                ToolTipTitle = StringResources.LabelHideShowListButton,
                ToolTipDescription = StringResources.HideShowListTooltip,
            };
            // Sets no tooltip, so its tooltip fields stay at ButtonData's defaults.
            _dataCollection[StringResources.KeyAdJurnEntriesButton] = new ButtonData()
            { 
                Label = StringResources.LabelAdJurnEntriesButton,
                LargeImage = new System.Uri("/QBFormNavBar;component/Resources/Images/document_18x18.png", System.UriKind.Relative),
                Type = ControlType.QBCmd,                
                CmdValue = "qbw:adjusting_journal_entries",
                Connect2Bridge = this.ProxyToQBForms
            };
            // Sets Label, Header and an image but no Type or CmdValue, so both stay at
            // MenuItemData's defaults. The date-range report items that follow each carry their
            // own command.
            _dataCollection[StringResources.KeyEntriesEnteredMenuItem] = new MenuItemData()
            {
                Label = StringResources.LabelEntriesEnteredMenuItem,
                Header = StringResources.LabelEntriesEnteredMenuItem,
                LargeImage = new System.Uri("/QBFormNavBar;component/Resources/Images/rbn_entriesentered_20.ico", System.UriKind.Relative),
                Connect2Bridge = this.ProxyToQBForms,
                ToolTipTitle = StringResources.LabelEntriesEnteredMenuItem,
                ToolTipDescription = StringResources.enteredentriesTooltip,
            };
            // The five report items differ only in header and ReportNum: Today is 1, Last Month 2,
            // Last Fiscal Quarter 3, Fiscal Year to Date 4 and All Entries 5.
            _dataCollection[StringResources.KeyTodayMenuItem] = new MenuItemData()
            {
                Header = StringResources.LabelTodayMenuItem,
                Type = ControlType.QBCmd,
                CmdValue = "qbw:GeneralJournalReports?ReportNum=1",
                Connect2Bridge = this.ProxyToQBForms,
            };
            _dataCollection[StringResources.KeyLastMonthMenuItem] = new MenuItemData()
            {
                Header = StringResources.LabelLastMonthMenuItem,
                Type = ControlType.QBCmd,
                CmdValue = "qbw:GeneralJournalReports?ReportNum=2",
                Connect2Bridge = this.ProxyToQBForms,
            };
            _dataCollection[StringResources.KeyLastFiscalQuarterMenuItem] = new MenuItemData()
            {
                Header = StringResources.LabelLastFiscalQuarterMenuItem,
                Type = ControlType.QBCmd,
                CmdValue = "qbw:GeneralJournalReports?ReportNum=3",
                Connect2Bridge = this.ProxyToQBForms,
            };
            _dataCollection[StringResources.KeyFiscalYeartoDateMenuItem] = new MenuItemData()
            {
                Header = StringResources.LabelFiscalYeartoDateMenuItem,
                Type = ControlType.QBCmd,
                CmdValue = "qbw:GeneralJournalReports?ReportNum=4",
                Connect2Bridge = this.ProxyToQBForms,
            };
            // ReportNum=5 ends the sequence; a new report item would need its own key and number.
            _dataCollection[StringResources.KeyAllEntriesMenuItem] = new MenuItemData()
            {
                Header = StringResources.LabelAllEntriesMenuItem,
                Type = ControlType.QBCmd,
                CmdValue = "qbw:GeneralJournalReports?ReportNum=5",
                Connect2Bridge = this.ProxyToQBForms,
            };
            // Starts Collapsed with no CmdValue or tooltip, so it takes no ribbon space.
            _dataCollection[StringResources.KeyIPDJournalEntriesButton] = new ButtonData()
            {
                Label = StringResources.LabelIPDJournalEntriesButton,
                LargeImage = new System.Uri("/QBFormNavBar;component/Resources/Images/document_18x18.png", System.UriKind.Relative),
                Type = ControlType.QBCmd,
                Visibility = Visibility.Collapsed,
                Connect2Bridge = this.ProxyToQBForms
            };

            // Besides tooltips, CustomizeBaseObjs points Find at "qbw:GeneralJournalFind" and
            // leaves its Type as the base set it. Its explicit casts throw InvalidCastException on
            // an entry of another type.
            this.CustomizeBaseObjs();
        }


        /// <summary>
        /// Modify Base Object properties where necessary
        /// </summary>
        private void CustomizeBaseObjs()
        {
            ((ButtonData)this._dataCollection[StringResources.KeyPreviousButton]).ToolTipDescription = Properties.StringResources.PrevButtonJournalEntryTooltip;
            ((ButtonData)this._dataCollection[StringResources.KeyNextButton]).ToolTipDescription = Properties.StringResources.NextButtonJournalEntryTooltip;
            ((ButtonData)this._dataCollection[StringResources.KeyFindButton]).ToolTipDescription = Properties.StringResources.FindJournalEntryButtonTooltip;
            ((ButtonData)this._dataCollection[StringResources.KeyNewButton]).ToolTipDescription = Properties.StringResources.NewJournalEntryTooltip;
            ((MenuItemData)this._dataCollection[StringResources.KeySavePDFButton]).ToolTipDescription = Properties.StringResources.SaveAsPDFJournalEntryButtonTooltip;
            ((ButtonData)this._dataCollection[StringResources.KeyDuplicateButton]).ToolTipDescription = Properties.StringResources.CopyJournalEntryTooltip;
            ((ButtonData)this._dataCollection[StringResources.KeyMemorizeButton]).ToolTipDescription = Properties.StringResources.MemorizeJournalEntryTooltip;
            ((MenuItemData)this._dataCollection[StringResources.KeyPrintButton]).ToolTipDescription = Properties.StringResources.PrintJournalEntryTooltip;
            ((MenuItemData)this._dataCollection[StringResources.KeyPreviewButton]).ToolTipDescription = Properties.StringResources.PreviewJournalEntryButtonTooltip;
            ((ButtonData)this._dataCollection[StringResources.KeyFindButton]).CmdValue = "qbw:GeneralJournalFind";
        }
    }
}
