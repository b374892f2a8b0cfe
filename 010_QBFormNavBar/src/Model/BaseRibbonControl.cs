/*
 * Holds the data behind a set of ribbon controls and lets an XML payload change that data at run
 * time. The constructor fills a key-to-ControlData dictionary with buttons, menu items, check
 * boxes and tab labels. Each entry carries a command type, a command value, images, tooltips and a
 * link to one shared Wpf2QBForms instance. Lookups go through getControlDataObj, which prefers the
 * entry held by the CommonControls object and falls back to the local dictionary. updateIPDData
 * deserializes an IPDDATA document and, for each button context, uses that same lookup to change
 * the visibility, label, command, large image and tooltip of the matching control in place.
 */
using System;
using System.Collections.Generic;
using System.Text;
using QBFormNavBar.Properties;

namespace QBFormNavBar.Model
{
    /// <summary>
    /// Base class for a ribbon's control data. Its lookup and update methods are virtual, so a
    /// subclass can change how keys resolve, and updateIPDData calls the lookup through that
    /// virtual path.
    /// </summary>
    public class BaseRibbonControl
    {
        /// <summary>
        /// Local control entries keyed by StringResources key values. They are filled once in the
        /// constructor and consulted only when _commonCtrls has no entry for a key.
        /// </summary>
        protected Dictionary<String, ControlData> _dataCollection;
        /// <summary>
        /// Shared control source passed in by the caller. getControlDataObj asks it first, so its
        /// entries win over local ones with the same key.
        /// </summary>
        protected CommonControls _commonCtrls;
        /// <summary>
        /// A single Wpf2QBForms is created per instance and handed to every local entry that sets
        /// Connect2Bridge, so all of them point to the same object.
        /// </summary>
        protected Wpf2QBForms _proxyToQBForms;

        /// <summary>
        /// Builds the full local control table. ctrlObj is stored here but not queried; it is used
        /// only later, by getControlDataObj.
        /// </summary>
        public BaseRibbonControl(CommonControls ctrlObj)
        {
            _dataCollection = new Dictionary<String, ControlData>();
            // This must run before the entries below are created. Each entry reads ProxyToQBForms,
            // which returns this field, so moving this line later would leave Connect2Bridge null
            // on every entry.
            _proxyToQBForms = new Wpf2QBForms();
            _commonCtrls = ctrlObj;
            // Each entry is set through the indexer, which overwrites instead of throwing if the
            // key already exists; if two StringResources keys ever held the same string, the later
            // entry would replace the earlier one. Image URIs are relative WPF pack paths into
            // this assembly's Resources/Images folder. Previous and Next carry only a small image
            // and no label.
            _dataCollection[StringResources.KeyPreviousButton] = new ButtonData()
            {
                SmallImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_arrowprev_on.ico", UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:prev",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.PrevButtonTitle,
                ToolTipDescription = StringResources.PrevButtonTooltip
            };
            _dataCollection[StringResources.KeyNextButton] = new ButtonData()
            {
                SmallImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_arrownext_on.ico", UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:next",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.LabelNextButton,
                ToolTipDescription = StringResources.NextButtonTooltip
            };
            // Find has a label but no image of either size.
            _dataCollection[StringResources.KeyFindButton] = new ButtonData()
            {
                Label = StringResources.LabelFindButton,
                Type = ControlType.QBCmd,    
                CmdValue = "qbw:find",
                Connect2Bridge = ProxyToQBForms,
                ToolTipDescription = StringResources.FindButtonTooltip,
                ToolTipTitle = StringResources.LabelFindButton
            };
            _dataCollection[StringResources.KeyNewButton] = new ButtonData()
            {
                Label = StringResources.LabelNewButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/Rbn_New_20.ico", UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:new",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.LabelNewButton,
                ToolTipDescription = StringResources.NewButtonTooltip
            };
            // Save is a MenuItemData typed QBCmd, but unlike Print and Preview it sets no Header.
            _dataCollection[StringResources.KeySaveButton] = new MenuItemData()
            {
                Label = StringResources.LabelSaveButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/Rbn_Save_20.ico", UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:save_and_stay",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.LabelSaveButton,
                ToolTipDescription = StringResources.SaveButtonTooltip
            };
            // Save as PDF is the first MenuCmd entry. Every MenuCmd entry in this table carries a
            // plain word as its command value (SaveAsPDF, Duplicate, Pending, ReCalc, Delete,
            // Void, QuickReport, TransJrnl, TransHistory) rather than a qbw: string.
            _dataCollection[StringResources.KeySavePDFButton] = new MenuItemData()
            {
                Label = StringResources.LabelSavePDFButton,
                Header = StringResources.LabelSavePDFButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/document_18x18.png", UriKind.Relative),
                Type = ControlType.MenuCmd,
                CmdValue = "SaveAsPDF",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.LabelSavePDFButton,
                ToolTipDescription = StringResources.SaveAsPDFButtonTooltip
            };
            // Duplicate is a ButtonData but is typed MenuCmd, so the class of the data object and
            // its Type are chosen independently of each other.
            _dataCollection[StringResources.KeyDuplicateButton] = new ButtonData()
            {
                Label = StringResources.LabelDuplicateButton,
                SmallImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_createcopy_18.ico", UriKind.Relative),
                Type = ControlType.MenuCmd,
                CmdValue = "Duplicate",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.LabelDuplicateButton,
                ToolTipDescription = StringResources.CopyButtonTooltip
            };
            _dataCollection[StringResources.KeyMemorizeButton] = new ButtonData()
            {
                Label = StringResources.LabelMemorizeButton,
                SmallImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_memorize_18.ico", UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:memorize",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.LabelMemorizeButton,
                ToolTipDescription = StringResources.MemorizeButtonTooltip
            };
            _dataCollection[StringResources.KeyPrintButton] = new MenuItemData()
            {
                Label = StringResources.LabelPrintButton,
                Header = StringResources.LabelPrintButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_print_20.ico", UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:print",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.LabelPrintButton,
                ToolTipDescription = StringResources.PrintButtonTooltip
            };
            _dataCollection[StringResources.KeyPreviewButton] = new MenuItemData()
            {
                Label = StringResources.LabelPreviewButton,
                Header = StringResources.LabelPreviewButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_preview_20.ico", UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:preview",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.LabelPreviewButton,
                ToolTipDescription = StringResources.PreviewButtonTooltip
            };
            // Print envelope, and the email batch entry below, set only Header, with no Label or
            // image.
            _dataCollection[StringResources.KeyPrnEnvelopeButton] = new MenuItemData()
            {
                Header = StringResources.LabelPrnEnvelopeButton,
                Type = ControlType.QBCmd,
                CmdValue = "qbw:print_envelope",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.LabelPrnEnvelopeButton,
                ToolTipDescription = StringResources.PrintEnvelopTooltip
            };
            // Email is typed QBCmd, but its CmdValue lacks the qbw: prefix that every other QBCmd
            // entry in this table uses.
            _dataCollection[StringResources.KeyEmailButton] = new MenuItemData()
            {
                Label = StringResources.LabelEmailButton,
                Type = ControlType.QBCmd,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_email_20.ico", UriKind.Relative),
                CmdValue = "email_form_now",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.LabelEmailButton,
                ToolTipDescription = StringResources.EmailButtonTooltip
            };
            _dataCollection[StringResources.KeyEmailBatchButton] = new MenuItemData()
            {
                Header = StringResources.LabelEmailBatchButton,
                Type = ControlType.QBCmd,
                CmdValue = "qbw:batch_send_forms",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.LabelEmailBatchButton,
                ToolTipDescription = StringResources.EmailBatchTooltip
            };
            _dataCollection[StringResources.KeyAttachButton] = new ButtonData()
            {
                Label = StringResources.LabelAttachButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_attach_20.ico", UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:attachments",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.LabelAttachButton,
                ToolTipDescription = StringResources.AttachFileTooltip
            };
            // The two check box entries use Type ChkBox, with CmdValue ToBeEmailed and ToBePrinted
            // rather than qbw: commands.
            _dataCollection[StringResources.KeyEmailLaterChkBox] = new CheckBoxData()
            {
                Label = StringResources.LabelEmailLaterChkBox,
                Type = ControlType.ChkBox,
                CmdValue = "ToBeEmailed",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.LabelEmailLaterChkBox,
                ToolTipDescription = StringResources.EmailLaterTooltip
            };
            _dataCollection[StringResources.KeyPrintLaterChkBox] = new CheckBoxData()
            {
                Label = StringResources.LabelPrintLaterChkBox,
                Type = ControlType.ChkBox,
                CmdValue = "ToBePrinted",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.LabelPrintLaterChkBox,
                ToolTipDescription = StringResources.PrintLaterTooltip
            };
            // CreateInv, CreateSO and CreatePO are small-image buttons, each mapped to its own
            // qbw: command.
            _dataCollection[StringResources.KeyCreateInvButton] = new ButtonData()
            {
                Label = StringResources.LabelCreateInvButton,
                SmallImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_createinvoice_18.ico", UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:createinv",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.LabelCreateInvButton,
                ToolTipDescription = StringResources.CreateInvoiceTooltip
            };
            _dataCollection[StringResources.KeyCreateSOButton] = new ButtonData()
            {
                Label = StringResources.LabelCreateSOButton,
                SmallImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_createso_18.ico", UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:createso",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.LabelCreateSOButton,
                ToolTipDescription = StringResources.CreateSalesOrderFromEstimateTooltip
            };
            _dataCollection[StringResources.KeyCreatePOButton] = new ButtonData()
            {
                Label = StringResources.LabelCreatePOButton,
                SmallImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_createpo_18.ico", UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:createpo",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.LabelCreatePOButton,
                ToolTipDescription = StringResources.CreatePurchaseOrderFromEstimateTooltip
            };
            // MarkAs, OpenTxn and PendingTxn all carry CmdValue Pending, so code that acts only on
            // CmdValue can't tell them apart. The two menu items are checkable and start
            // unchecked. MarkAs has a tooltip title but no description.
            _dataCollection[StringResources.KeyMarkAsButton] = new ButtonData()
            {
                Label = StringResources.LabelMarkAsButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_markas_20.ico", UriKind.Relative),
                Type = ControlType.MenuCmd,
                CmdValue = "Pending",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.LabelMarkAsButton
            };
            _dataCollection[StringResources.KeyOpenTxnButton] = new MenuItemData()
            {
                Header = StringResources.LabelOpenTxnMenuItem,
                Type = ControlType.MenuCmd,
                CmdValue = "Pending",
                Connect2Bridge = ProxyToQBForms,
                IsCheckable = true,
                IsChecked = false
            };
            _dataCollection[StringResources.KeyPendingTxnButton] = new MenuItemData()
            {
                Header = StringResources.LabelPendingTxnMenuItem,
                Type = ControlType.MenuCmd,
                CmdValue = "Pending",
                Connect2Bridge = ProxyToQBForms,
                IsCheckable = true,
                IsChecked = false,
                ToolTipTitle = StringResources.LabelPendingTxnMenuItem,
                ToolTipDescription = StringResources.MarkAsPendingTooltip
            };
            // PTxnBtn entries use their own dictionary key as CmdValue, so the key string itself
            // is the command value; renaming a key in StringResources changes the command value
            // too.
            _dataCollection[StringResources.KeySelectPOButton] = new ButtonData()
            {
                Label = StringResources.LabelSelectPOButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_selectpo_20.ico", UriKind.Relative),
                Type = ControlType.PTxnBtn,
                CmdValue = StringResources.KeySelectPOButton,
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.LabelSelectPOButton,
                ToolTipDescription = StringResources.SelectPOForEnterBillTooltip
            };
            // Enter Time is the only entry created disabled. updateIPDData never touches
            // IsEnabled, so nothing in this class turns it on.
            _dataCollection[StringResources.KeyEnterTimeButton] = new ButtonData()
            {
                Label = StringResources.LabelEnterTimeButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_entertime_20.ico", UriKind.Relative),
                IsEnabled = false,
                Type = ControlType.PTxnBtn,
                CmdValue = StringResources.KeyEnterTimeButton ,
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.LabelEnterTimeButton,
                ToolTipDescription = StringResources.EnterTimeButtonTooltip
            };
            _dataCollection[StringResources.KeyClearSplitsButton] = new ButtonData()
            {
                Label = StringResources.LabelClearSplitsButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_clearsplits_20.ico", UriKind.Relative),
                Type = ControlType.PTxnBtn,
                CmdValue = StringResources.KeyClearSplitsButton,
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.LabelClearSplitsButton,
                ToolTipDescription = StringResources.ClearSplitsButtonTooltip
            };
            _dataCollection[StringResources.KeyReCalcButton] = new ButtonData()
            {
                Label = StringResources.LabelReCalcButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_recalculate_20.ico", UriKind.Relative),
                Type = ControlType.MenuCmd,
                CmdValue = "ReCalc",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.LabelReCalcButton,
                ToolTipDescription = StringResources.RecalculateButtonTooltip
            };
            _dataCollection[StringResources.KeyDeleteButton] = new MenuItemData()
            {
                Label = StringResources.LabelDeleteButton,
                Header = StringResources.LabelDeleteButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_delete_20.ico", UriKind.Relative),
                Type = ControlType.MenuCmd,
                CmdValue = "Delete",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.LabelDeleteButton,
                ToolTipDescription = StringResources.DeleteButtonTooltip
            };
            _dataCollection[StringResources.KeyProcessPayReceiptButton] = new ButtonData()
            {
                Label = StringResources.LabelProcessPayReceiptButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_processpayment_20.ico", UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:onlinepmtreceipt",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.LabelProcessPayReceiptButton,
                ToolTipDescription = StringResources.ProcessedPaymentReceiptTooltip
            };
            _dataCollection[StringResources.KeyCreateItemsRecieptButton] = new ButtonData()
            {
                Label = StringResources.LabelCreateItemsRecieptButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_rcvitems_18.ico", UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:itemreceipt",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.LabelCreateItemsRecieptButton,
                ToolTipDescription = StringResources.CreateItemReceiptTooltip
            };
            _dataCollection[StringResources.KeyVoidButton] = new MenuItemData()
            {
                Label = StringResources.LabelVoidButton,
                Header = StringResources.LabelVoidButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/18x18_save.png", UriKind.Relative),
                Type = ControlType.MenuCmd,
                CmdValue = "Void",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.LabelVoidButton,
                ToolTipDescription = StringResources.VoidButtonTooltip
            };
            _dataCollection[StringResources.KeyQuickRptButton] = new ButtonData()
            {
                Label = StringResources.LabelQuickRptButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/Rbn_quickreport_20.ico", UriKind.Relative),
                Type = ControlType.MenuCmd,
                CmdValue = "QuickReport",
                Connect2Bridge = ProxyToQBForms,
                ToolTipDescription = StringResources.QuickReportTooltip,
                ToolTipTitle = StringResources.LabelQuickRptButton
            };
            _dataCollection[StringResources.KeyTxnJrnlButton] = new ButtonData()
            {
                Label = StringResources.LabelTxnJrnlButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/Rbn_transactionjournal_20.ico", UriKind.Relative),
                Type = ControlType.MenuCmd,
                CmdValue = "TransJrnl",
                Connect2Bridge = ProxyToQBForms,
                ToolTipDescription = StringResources.TransactionJournalTooltip,
                ToolTipTitle = StringResources.LabelTxnJrnlButton
            };
            _dataCollection[StringResources.KeyTxnHistButton] = new ButtonData()
            {
                Label = StringResources.LabelTxnHistButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/Rbn_transactionhistory20.ico", UriKind.Relative),
                Type = ControlType.MenuCmd,
                CmdValue = "TransHistory",
                Connect2Bridge = ProxyToQBForms,
                ToolTipDescription = StringResources.TransactionHistoryTooltip,
                ToolTipTitle = StringResources.LabelTxnHistButton
            };
            _dataCollection[StringResources.KeyCustomizeTemplatesButton] = new ButtonData()
            {
                Label = StringResources.LabelCustomizeTemplatesButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_customizedata_20.ico", UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:form_customize?flow=AdvancedHeader",
                Connect2Bridge = ProxyToQBForms,
                ToolTipDescription = StringResources.CustomizeDataTooltip,
                ToolTipTitle = StringResources.LabelCustomizeTemplatesButton
            };
            // Download templates is the only ActChk entry in the table.
            _dataCollection[StringResources.KeyDownloadTemplatesButton] = new ButtonData()
            {
                Label = StringResources.LabelDownloadTemplatesButton,
                LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_downloadtemplates_20.ico", UriKind.Relative),
                Type = ControlType.ActChk,
                CmdValue = "dlg_dwnld_template",
                Connect2Bridge = ProxyToQBForms,
                ToolTipDescription = StringResources.DownloadTemplatesTooltip,
                ToolTipTitle = StringResources.LabelDownloadTemplatesButton
            };
            // The four tab entries carry only a Label, with no Type, CmdValue, image or
            // Connect2Bridge, so they hold the tab captions and nothing else. updateIPDData can
            // still relabel them, and doing so also gives them a CmdValue.
            _dataCollection[StringResources.KeyMainTab] = new ButtonData()
            {
                Label = StringResources.LabelMainTab,                
            };
            _dataCollection[StringResources.KeyFormatTab] = new ButtonData()
            {
                Label = StringResources.LabelFormatTab, 
            };
            _dataCollection[StringResources.KeySendTab] = new ButtonData()
            {
                Label = StringResources.LabelSendTab,
            };
            _dataCollection[StringResources.KeyReportsTab] = new ButtonData()
            {
                Label = StringResources.LabelReportsTab,
            };
        }


        /// <summary>
        /// Read-only access to the shared Wpf2QBForms. The constructor reads it for every entry, so
        /// it returns the field assigned at the start of construction.
        /// </summary>
        public Wpf2QBForms ProxyToQBForms
        {
            get { return _proxyToQBForms; }
        }

        /// <summary>
        /// Resolves a key in two steps: it takes the CommonControls entry if one exists, and
        /// otherwise the local one. A key found in neither makes the dictionary indexer throw
        /// KeyNotFoundException, which is caught, logged and turned into a null result, so callers
        /// must check for null. For example, the Find key yields the CommonControls object when
        /// _commonCtrls supplies one, and the local ButtonData built in the constructor otherwise.
        /// </summary>
        public virtual ControlData getControlDataObj(String key)
        {
            ControlData controlDataObj = null;
            try
            {
                // A non-null result here ends the lookup, so a shared entry shadows a local entry
                // with the same key.
                controlDataObj = _commonCtrls.getControlDataObj(key);
                if (controlDataObj == null)
                {
                    // The indexer is used rather than TryGetValue, so a missing key throws and
                    // lands in the catch below instead of returning a default.
                    controlDataObj = _dataCollection[key];
                }
            }
            catch (KeyNotFoundException e)
            {
                // Logs the full exception text and returns null; the lookup never rethrows for a
                // missing key.
                controlDataObj = null;
                ManagedCommon.Utils.Tracing.TraceMessage.Error(
                    "Key not found in dataCollection of Control Data: " + e.ToString());
            }
            return controlDataObj;
        }

        /// <summary>
        /// Applies an XML payload to the controls in place. For example, a context with a known
        /// Key, ButtonVisibility "TRUE", LabelText "Go" and Action "qbw:x" makes that control
        /// visible, relabels it Go and sets its CmdValue to qbw:x. With ButtonVisibility "false",
        /// the same context only collapses the control and leaves its label and command unchanged.
        /// </summary>
        public virtual void updateIPDData(string ipdDataStr)
        {
            try
            {
                // XmlSerializer maps the XML onto IPDDATA. A document that doesn't match that type
                // makes Deserialize throw before the loop starts, and the outer catch logs it, so
                // no control is changed.
                System.Xml.Serialization.XmlSerializer deserializer = new System.Xml.Serialization.XmlSerializer(typeof(IPDDATA));
                IPDDATA ipddata;
                // The input is encoded as UTF-8 before parsing, so non-ASCII characters in labels,
                // tooltips and paths are kept.
                byte[] byteArray = Encoding.UTF8.GetBytes(ipdDataStr);
                System.IO.MemoryStream stream = new System.IO.MemoryStream(byteArray);
                ipddata = (IPDDATA)deserializer.Deserialize(stream);

                // Contexts are processed in document order, and each change takes effect at once.
                // Changes go to whichever object the lookup returns, so an entry resolved from
                // CommonControls is modified there, not in the local dictionary. If ButtonContexts
                // is null, the foreach throws and the outer catch logs it.
                foreach (var buttonCtx in ipddata.ButtonContexts)
                {
                    // The per-entry catch handles only KeyNotFoundException, so one missing key
                    // doesn't stop the loop. Any other exception leaves the loop: entries after it
                    // are skipped, while those before it keep their changes.
                    try
                    {
                        // Contexts with a null or empty Key are skipped without logging.
                        if (String.IsNullOrEmpty(buttonCtx.Key) == false)
                        {
                            // Goes through the virtual lookup, so a subclass override decides
                            // which object is found. A null result skips the context silently.
                            var controlObj = getControlDataObj(buttonCtx.Key);

                            if(controlObj != null)
                            {
                                // Visibility text is compared case-insensitively via ToLower. Only
                                // true and false are recognised; any other value, such as "yes" or
                                // "0", leaves the current Visibility as it is.
                                if (String.IsNullOrEmpty(buttonCtx.ButtonVisibility) == false)
                                {
                                    if (buttonCtx.ButtonVisibility.ToLower().Equals("false") == true)
                                    {
                                        controlObj.Visibility = System.Windows.Visibility.Collapsed;
                                    }
                                    else if (buttonCtx.ButtonVisibility.ToLower().Equals("true") == true)
                                    {
                                        controlObj.Visibility = System.Windows.Visibility.Visible;
                                    }
                                }
                                // Relabelling needs the control to be Visible after the step
                                // above, and needs both LabelText and Action to be non-empty. A
                                // context with only an image or tooltip, or one for a collapsed
                                // control, changes nothing beyond visibility. A control that is
                                // already collapsed and gets no visibility text stays collapsed
                                // and is not relabelled.
                                if ((controlObj.Visibility == System.Windows.Visibility.Visible)
                                    && (String.IsNullOrEmpty(buttonCtx.LabelText) == false)
                                    && (String.IsNullOrEmpty(buttonCtx.Action) == false))
                                {
                                    controlObj.Label = buttonCtx.LabelText;
                                    controlObj.CmdValue = buttonCtx.Action;
                                    if (String.IsNullOrEmpty(buttonCtx.ImagePath) == false)
                                    {
                                        // ImagePath must be an absolute URI. A relative path makes
                                        // the Uri constructor throw UriFormatException, which the
                                        // inner catch doesn't handle, so the outer catch ends the
                                        // whole update after Label and CmdValue were already
                                        // changed. Only LargeImage is replaced; SmallImage keeps
                                        // its built-in icon.
                                        controlObj.LargeImage = new System.Uri(buttonCtx.ImagePath, UriKind.Absolute);
                                    }
                                    if (String.IsNullOrEmpty(buttonCtx.ToolTip) == false)
                                    {
                                        // The title takes the new Label, just copied from
                                        // LabelText, so the title and label stay in step. Without
                                        // a ToolTip value, both tooltip fields keep their old text
                                        // even though the label changed.
                                        controlObj.ToolTipTitle = controlObj.Label;
                                        controlObj.ToolTipDescription = buttonCtx.ToolTip;
                                    }
                                }
                            }
                        }
                    }
                    catch (KeyNotFoundException ex)
                    {
                        ManagedCommon.Utils.Tracing.TraceMessage.Error(
                           "Key not found during update the IPD OCDable data for ribbon: " + ex.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches any failure from parsing or from the loop and logs it, so updateIPDData
                // never throws to its caller.
                ManagedCommon.Utils.Tracing.TraceMessage.Error(
                    "Cannot parse IPD OCDable data for ribbon controls: " + ex);
            }
        }

    }
}
