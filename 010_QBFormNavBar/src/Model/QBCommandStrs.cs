/*
 * Declares most of the QBCommandStrs constants: command strings for form toolbar and menu actions,
 * then plain menu command names, then RCS_ identifiers. The values take three shapes: qbw:
 * commands with an optional query of key=value pairs joined by '&', unprefixed words or snake_case
 * names, and PascalCase or camelCase tokens. String equality in C# is ordinal and case-sensitive,
 * so any change of case or spelling in a value stops it matching a string compared against it.
 */
using System;

namespace QBFormNavBar.Model
{
    public static partial class QBCommandStrs
    {
        public const string kQBCommandPrev = "qbw:prev";
        public const string kQBCommandNext = "qbw:next";
        public const string kQBCommandSave = "qbw:save_and_stay";
        public const string kQBCommandSaveAndNew = "qbw:new";
        public const string kQBCommandSpelling = "qbw:spelling";
        public const string kQBCommandMemorize = "qbw:memorize";
        public const string kQBCommandPreview = "qbw:preview";
        public const string kQBCommandPrint = "qbw:print";
        public const string kQBCommandPrnLabel = "qbw:print_shipping_label";
        public const string kQBCommandPrnEnvelope = "qbw:print_envelope";
        public const string kQBCommandPrnPackingSlip = "qbw:print_packing_slip";
        public const string kQBCommandPrnBatchInv = "qbw:print_invoices";
        public const string kQBCommandAttach = "qbw:attachments";
        public const string kQBCommandBillingSoln = "qbw:send_forms_options?src=qb_send_menu";
        /// <summary>
        /// This value has no qbw: prefix; kQBCommandMailForms and the three launch_shipping strings
        /// below share that shape, so a test for the prefix alone does not cover every command
        /// constant here.
        /// </summary>
        public const string kQBCommandEmail = "email_form_now";
        public const string kQBCommandSendBatch = "qbw:batch_send_forms";
        public const string kQBCommandEnterBill = "qbw:bill_items_tab";
        public const string kQBCommandItemReceipt = "qbw:itemreceipt";
        public const string kQBCommandSelectItemReceipt = "qbw:bill_for_itemreceipts" ;
        public const string  kQBCommandItemListForPurchOrder = "qbw:items";
        public const string  kQBCommandOpenPurchOrderRpt = "qbw:open_purchase_orders";
        public const string  kQBCommandOpenPurchOrderbyJobRpt = "qbw:open_pobyjob";
        public const string  kQBCommandPobyItemDetails = "qbw:item_purchases_detail";
        public const string  kQBCommandMemTxns = "qbw:memorized_transactions" ;
        public const string  kQBCommandFindTxn = "qbw:find" ;
        public const string  kQBCommandFindGenJrnl = "qbw:GeneralJournalFind";
        public const string  kQBCommandCreateInvFrmEst = "qbw:createinv";
        public const string  kQBCommandCreateSOFrmEst = "qbw:createso";
        public const string  kQBCommandCreatePOFrmEst = "qbw:createpo";
        /// <summary>
        /// The estimate letter command passes type=1, while the customize variant passes type=99
        /// with templategroup=8; the invoice letter pair further down uses the same two types with
        /// templategroup=7.
        /// </summary>
        public const string  kQBCommandEstLetter = "qbw:estimate_letters?type=1";
        public const string  kQBCommandCustomizeEstLetter = "qbw:write_letters?type=99&templategroup=8";
        public const string  kQBCommandPickList = "qbw:so_print_pick_list";
        public const string  kQBCommandTransJournal = "qbw:rpt_trans_journal";
        public const string  kQBCommandCreateRegister = "qbw:use_register";
        public const string  kQBCommandSavePDF = "qbw:Save_As_PDF";
        /// <summary>
        /// Both template commands share qbw:form_customize and differ only in the flow parameter,
        /// AdvancedHeader versus TemplateSelection.
        /// </summary>
        public const string  kQBCommandCustomizeDesign = "qbw:form_customize?flow=AdvancedHeader";
        public const string  kQBCommandManageTemplate = "qbw:form_customize?flow=TemplateSelection";
        public const string  kQBCommandPrnBatchSO = "qbw:print_sales_orders";
        public const string  kQBCommandPrnBatchPO = "qbw:print_purchase_orders";
        public const string  kQBCommandDownloadCC = "qbw:online_banking_select";
        public const string  kQBCommandPrnBatchCM = "qbw:print_credit_memos";
        public const string  kQBCommandBatchInv = "qbw:batchinvoice";
        /// <summary>
        /// The only receive-payment command here, it names its source screen in the query as
        /// source=InvoiceScreen.
        /// </summary>
        public const string  kQBCommandRecvPayments = "qbw:recvpmts?source=InvoiceScreen";
        public const string  kQBCommandApplyCredits = "qbw:apply_credits_to_invoice";
        /// <summary>
        /// kQBCommandAddTimeCost and KQBCommandAddtimecost below hold the same value and differ in
        /// name only by case, so either constant matches the same incoming command.
        /// </summary>
        public const string  kQBCommandAddTimeCost = "qbw:rexpenses";
        public const string  kQBCommandDoCreditMemo = "qbw:creditmemo";
        /// <summary>
        /// The three carrier launch strings are unprefixed and pass the carrier as a Carrier
        /// parameter; the per-carrier block that follows uses the same Carrier values.
        /// </summary>
        public const string  kQBCommandLaunchFedEx = "launch_shipping?Carrier=FedEx";
        public const string  kQBCommandLaunchUPS = "launch_shipping?Carrier=UPS";
        public const string  kQBCommandLaunchUSPS = "launch_shipping?Carrier=USPS";
        /// <summary>
        /// Each carrier has drop-off and pickup addresses opened through qbw:browser, plus manage,
        /// manifest and settings entries sent as one launch command with an action parameter and
        /// Carrier. One carrier group has no manifest entry, and the manifest entries of the other
        /// two ask for different actions.
        /// </summary>
        public const string  kQBCommandDropLocFedEx = "qbw:browser?url=http://www.fedex.com/us/dropoff/";
        public const string  kQBCommandManageFedEx = "qbw:launch_shiprush?ShipRush=RecentShipments&Carrier=FedEx";
        public const string  kQBCommandPickupFedEx = "qbw:browser?url=http://www.fedex.com/us/fcl/pckgenvlp/pickup/";
        public const string  kQBCommandManifestFedEx = "qbw:launch_shiprush?ShipRush=DoEndOfDay&Carrier=FedEx";
        public const string  kQBCommandSettingsFedEx = "qbw:launch_shiprush?ShipRush=Settings&Carrier=FedEx";
        public const string  kQBCommandDropLocUPS = "qbw:browser?url=http://www.ups.com/dropoff?loc=en_US/";
        public const string  kQBCommandManageUPS = "qbw:launch_shiprush?ShipRush=RecentShipments&Carrier=UPS";
        public const string  kQBCommandPickupUPS = "qbw:browser?url=https://wwwapps.ups.com/pickup/schedule?loc=en_US";
        public const string  kQBCommandSettingsUPS = "qbw:launch_shiprush?ShipRush=Settings&Carrier=UPS";
        public const string kQBCommandDropLocUSPS = "qbw:browser?url=http://www.stamps.com/locatepo/";
        public const string kQBCommandManageUSPS = "qbw:launch_shiprush?ShipRush=RecentShipments&Carrier=USPS";
        public const string kQBCommandPickupUSPS = "qbw:browser?url=http://www.stamps.com/pickup/";
        public const string kQBCommandManifestUSPS = "qbw:launch_shiprush?ShipRush=Viewshipments&Carrier=USPS";
        public const string kQBCommandSettingsUSPS = "qbw:launch_shiprush?ShipRush=Settings&Carrier=USPS";
        public const string kQBCommandMailForms = "paper_mail_form_now";
        public const string kQBCommandInvLetter = "qbw:invoice_letters?type=1";
        public const string kQBCommandCustomizeInvLetter = "qbw:write_letters?type=99&templategroup=7";
        public const string kQBCommandRefund = "qbw:refund";
        public const string kQBCommandApply2Inv = "qbw:apply_to_invoice";
        public const string kQBCommandOrderChecks = "qbw:FSGOrderChecksWriteCheck";
        public const string kQBCommandPayBill = "qbw:billpayment";
        public const string kQBCommandPayBills = "qbw:paybills";
        public const string kQBCommandBillFormPO = "qbw:purchord";
        public const string kQBCommandCreateInvoices = "qbw:invoice";
        public const string kQBCommandOpenInvoices = "qbw:open_invoice";
        public const string kQBCommandPrnBatchWRCHK = "qbw:check_print_from_menu";
        public const string kQBCommandPrnBatchPayChecks = "qbw:print_paychecks";
        public const string KQBCommandprnBatchSalesReceipt = "qbw:print_sales_receipts";
        public const string KQBCommandAddtimecost = "qbw:rexpenses";
        /// <summary>
        /// Shares its value with kQBCommandOnlinePayReceipt below, so both names stand for one
        /// command string.
        /// </summary>
        public const string kQBCommandOnlinePaymentReceipt = "qbw:onlinepmtreceipt";
        public const string KQBCommandReverse = "qbw:reverse";
        /// <summary>
        /// These five journal report commands use one command and differ only in ReportNum,
        /// numbered 1 to 5 in the order declared; only that number distinguishes them in the
        /// string.
        /// </summary>
        public const string KQBCommandToday = "qbw:GeneralJournalReports?ReportNum=1";
        public const string KQBCommandLastMonth = "qbw:GeneralJournalReports?ReportNum=2";
        public const string KQBCommandLastFiscalQuarter ="qbw:GeneralJournalReports?ReportNum=3";
        public const string KQBCommandFiscalYearToDate = "qbw:GeneralJournalReports?ReportNum=4";
        public const string KQBCommandAllEntries = "qbw:GeneralJournalReports?ReportNum=5";
        public const string KQBCommandAdjustJournalEntries = "qbw:adjusting_journal_entries";
        public const string kQBCommandProgressInvoice = "qbw:progressinv";
        public const string kQBCommandPrnOrderFormsEnvelopes = "qbw:order_forms";
        public const string kQBCommandPrnStock = "qbw:printstocklist";
        public const string kQBCommandPrnSortedPickList = "qbw:so_print_sorted_pick_list";
        public const string kQBCommandBill = "qbw:bill";
        public const string kQBCommandExportGJE = "qbw:exportGJE";
        public const string kQBCommandPrintCreditMemo = "qbw:printcrmemo";
        public const string kQBCommandOnlinePayReceipt = "qbw:onlinepmtreceipt";
        public const string kQBCommandPrintPayStub = "qbw:print_paystub";
        public const string kQBCommandChkReorderRemider = "qbw:SetCheckReorderReminder";
        /// <summary>
        /// The two bet commands reuse one command name and choose the list with listname, check or
        /// creditcard.
        /// </summary>
        public const string kQBCommandChecksBETLaunch = "qbw:bet?listname=check";
        public const string kQBCommandCreditCardsBETLaunch = "qbw:bet?listname=creditcard";


        /// <summary>
        /// Plain menu command names follow, with no prefix or parameters. Several values differ
        /// from their constant names, such as KQBMenuCmdPrnLater holding ToBePrinted and
        /// KQBMenuCmdTxnHistory holding TransHistory, so match on the value rather than on the
        /// name.
        /// </summary>
        public const string KQBMenuCmdDuplicate = "Duplicate";
        public const string KQBMenuCmdDelete = "Delete";
        public const string KQBMenuCmdRevert = "Revert";
        public const string KQBMenuCmdVoid = "Void";
        public const string KQBMenuCmdPending = "Pending";
        public const string KQBMenuCmdPrnLater = "ToBePrinted";
        public const string KQBMenuCmdEmailLater = "ToBeEmailed";
        public const string KQBMenuCmdMemTx = "MemTx";
        public const string KQBMenuCmdViewPrint = "ViewPrint";
        public const string KQBMenuCmdViewSend = "ViewSend";
        public const string KQBMenuCmdScanDoc = "ScanDoc";
        public const string KQBMenuCmdDocCenter = "DocCenter";
        public const string KQBMenuCmdTxnHistory = "TransHistory";
        public const string KQBMenuCmdQRpt = "QuickReport";
        public const string KQBMenuCmdEstActive = "EstIsActive";
        public const string KQBMenuCmdSaveAsPDF = "SaveAsPDF";
        public const string kQBCommandFillTimeData = "FillTimeData";
        public const string kQBCommandClearSplits = "ClearSplit";
        public const string KQBMenuCmdRecalculate = "ReCalc";
        public const string KQBMenuCmdFinanceChargeInv = "FinanceCharge";
        public const string kQBMenuCmdSelectPO = "SelectPO";
        public const string kQBMenuCmdShowPO = "ShowPO";
        public const string kQBMenuCmdRecvAll = "RecvAll";
        public const string KQBMenuCmdTime = "Time";
        public const string KQBMenuCmdFindCutomerOrInv = "FindCustOrInv";
        public const string KQBMenuCmdAutoApplyPayment = "AutoApplyPayment";
        /// <summary>
        /// This value contains '&amp;', the separator between parameters in the qbw: query strings
        /// above, so it cannot be placed unescaped into such a query.
        /// </summary>
        public const string KQBMenuCmdDiscountsCredits = "Discounts&Credits";
        public const string kQBMenuCmdInsertLine = "InsertLine";
        public const string kQBMenuCmdDeleteLine = "DeleteLine";
        public const string KQBMenuCmdPayOnline = "PayOnlineState";
        public const string KQBMenuCmdPayOnlineDD = "PayOnlineDirectDeposit";
        public const string KQBMenuCmdPayOnlineDIS = "PayOnlineDiscovery";
        public const string KQBMenuCmdAmtInclTax = "AmtInclTax";
        /// <summary>
        /// Holds PrintLater, a different value from KQBMenuCmdPrnLater's ToBePrinted, so the two
        /// are distinct commands despite similar names.
        /// </summary>
        public const string KQBMenuCmdPrintLater = "PrintLater";
        public const string KQBMenuCmdTxnJrnl = "TransJrnl";
        public const string KQBMenuCmdMailLater = "ToBeMailed";
        /// <summary>
        /// The RCS_ identifiers are camelCase; several repeat a menu command name above with a
        /// lowercase first letter, such as duplicate against Duplicate, and because C# string
        /// comparison is case-sensitive by default the two sets do not match each other.
        /// </summary>
        public const string RCS_DUPLICATE = "duplicate";
        public const string RCS_VOID = "void";
        public const string RCS_CLEARSPLITS = "clearSplits";
        public const string RCS_RECALCULATE = "reCalc";
        public const string RCS_SELECTPO = "selectPO";
        /// <summary>
        /// Each of the three online-payment kinds has a base identifier, a Check identifier and an
        /// Enable identifier further down. For the discovery kind the Check and Enable values read
        /// payOnlineDirectDiscovery rather than payOnlineDiscovery, so build no identifier by
        /// appending a suffix to a base value.
        /// </summary>
        public const string RCS_PAYONLINE = "payOnlineState";
        public const string RCS_PAYONLINE_CHECK = "payOnlineStateCheck";
        public const string RCS_PAYONLINE_DD = "payOnlineDirectDeposit";
        public const string RCS_PAYONLINE_DDCHECK = "payOnlineDirectDepositCheck";
        public const string RCS_PAYONLINE_DIS = "payOnlineDiscovery";
        public const string RCS_PAYONLINE_DISCHECK = "payOnlineDirectDiscoveryCheck";
        public const string RCS_PRINTLATER = "printLater"; 
        /// <summary>
        /// RCS_NEW, RCS_MEMORIZE and RCS_PRINT are the same lowercase words as the qbw: commands
        /// new, memorize and print above, but without the prefix.
        /// </summary>
        public const string RCS_NEW = "new";
        public const string RCS_MEMORIZE = "memorize";
        public const string RCS_PRINT = "print";
        public const string RCS_EMAIL = "email";
        public const string RCS_TIME_BTN = "timeBtn";
        public const string RCS_LIABILITYCHECK = "liablityCheck";
        public const string RCS_PAYCHECK = "payCheck";
        public const string RCS_BILL_PMT_CHECK = "billPmtCheck";
        public const string RCS_CCHECK = "cCheck";
        public const string RCS_CHECK = "check";
        public const string RCS_PAYONLINE_TXT = "payOnlineText";
        public const string RCS_PAYONLINE_DIS_ENABLE = "payOnlineDirectDiscoveryEnable";
        public const string RCS_PAYONLINE_ENABLE = "payOnlineStateEnable";
        public const string RCS_PAYONLINE_DD_ENABLE = "payOnlineDirectDepositEnable";
        /// <summary>
        /// Its value toBePrintedEnable follows the ToBePrinted menu name rather than
        /// RCS_PRINTLATER's printLater.
        /// </summary>
        public const string RCS_PRINTLATER_ENABLE = "toBePrintedEnable";
        public const string RCS_DELETE = "delete";
    }
}
