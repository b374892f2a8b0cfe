// The host's part of 007's jobs (features bridge). As the native half of each feature it allocates the
// native objects (zeroed blocks of the process heap; slot 0 holds the wrapper or collection pointer),
// links each wrapper to its managed object, calls Module1's functions as the host does, prints what they
// hand back and frees what it allocated. What reaches the host is in the FeaturesBridge log.
extern alias Bridge;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using at = Bridge::at;
using AttachDialogViewModel = Bridge::AttachDialogViewModel;
using ay = Bridge::ay;
using bf = Bridge::bf;
using ConvertCustomerCommandEventArgs = Bridge::ConvertCustomerCommandEventArgs;
using ConvertCustomerCommandEventArgsHandle = Bridge::ConvertCustomerCommandEventArgsHandle;
using ConvertCustomerCommandEventArgsWrapper = Bridge::ConvertCustomerCommandEventArgsWrapper;
using ConvertedLeadItemWrapper = Bridge::ConvertedLeadItemWrapper;
using ConvertedLeadModel = Bridge::ConvertedLeadModel;
using ConvertedLeadModelHandle = Bridge::ConvertedLeadModelHandle;
using DocCenterCommonState = Bridge::DocCenterCommonState;
using DocCenterCommonStateHandle = Bridge::DocCenterCommonStateHandle;
using DocCenterCommonStateWrapper = Bridge::DocCenterCommonStateWrapper;
using DocItem = Bridge::DocItem;
using DocItemCollection = Bridge::DocItemCollection;
using DocItemCollectionWrapper = Bridge::DocItemCollectionWrapper;
using DocItemHandle = Bridge::DocItemHandle;
using DocItemListHandle = Bridge::DocItemListHandle;
using DocItemWrapper = Bridge::DocItemWrapper;
using DocRecommendation = Bridge::DocRecommendation;
using DocRecommendationHandle = Bridge::DocRecommendationHandle;
using DocRecommendationWrapper = Bridge::DocRecommendationWrapper;
using IPNReconcileFormWindow = Bridge::IPNReconcileFormWindow;
using LeadCenterViewModel = Bridge::LeadCenterViewModel;
using LeadItem = Bridge::LeadItem;
using LeadItemCollection = Bridge::LeadItemCollection;
using LeadItemCollectionHandle = Bridge::LeadItemCollectionHandle;
using LeadItemCollectionWrapper = Bridge::LeadItemCollectionWrapper;
using LeadItemHandle = Bridge::LeadItemHandle;
using LeadItemWrapper = Bridge::LeadItemWrapper;
using LeadRepository = Bridge::LeadRepository;
using Module1 = Bridge::Module1;
using PaymentCenterViewModel = Bridge::PaymentCenterViewModel;
using PaymentCenterViewModelEventWrapper = Bridge::PaymentCenterViewModelEventWrapper;
using PaymentItem = Bridge::PaymentItem;
using PaymentItemCollection = Bridge::PaymentItemCollection;
using PaymentItemCollectionReferenceClass = Bridge::PaymentItemCollectionReferenceClass;
using PaymentItemCollectionWrapper = Bridge::PaymentItemCollectionWrapper;
using PaymentItemReferenceClass = Bridge::PaymentItemReferenceClass;
using PaymentItemWrapper = Bridge::PaymentItemWrapper;
using QB1099Account = Bridge::QB1099Account;
using QB1099AccountCollectionWrapper = Bridge::QB1099AccountCollectionWrapper;
using QB1099AccountReferenceClass = Bridge::QB1099AccountReferenceClass;
using QB1099AccountWrapper = Bridge::QB1099AccountWrapper;
using QB1099ModelEventWrapper = Bridge::QB1099ModelEventWrapper;
using QB1099Threshold = Bridge::QB1099Threshold;
using QB1099ThresholdCollection = Bridge::QB1099ThresholdCollection;
using QB1099ThresholdCollectionWrapper = Bridge::QB1099ThresholdCollectionWrapper;
using QB1099ThresholdReferenceClass = Bridge::QB1099ThresholdReferenceClass;
using QB1099ThresholdWrapper = Bridge::QB1099ThresholdWrapper;
using QB1099Vendor = Bridge::QB1099Vendor;
using QB1099VendorCollection = Bridge::QB1099VendorCollection;
using QB1099VendorCollectionWrapper = Bridge::QB1099VendorCollectionWrapper;
using QB1099VendorReferenceClass = Bridge::QB1099VendorReferenceClass;
using QB1099VendorWrapper = Bridge::QB1099VendorWrapper;
using QB1099ViewModel = Bridge::QB1099ViewModel;
using QB1099ViewModelEvent = Bridge::QB1099ViewModelEvent;
using QBAccountCollection = Bridge::QBAccountCollection;
using QBCalendarViewModel = Bridge::QBCalendarViewModel;
using QBCalendarViewModelEvents = Bridge::QBCalendarViewModelEvents;
using QBCalendarViewModelEventsWrapper = Bridge::QBCalendarViewModelEventsWrapper;
using QBCalendarViewModelEventWrapper = Bridge::QBCalendarViewModelEventWrapper;
using QBTransaction = Bridge::QBTransaction;
using QBTransactionWrapper = Bridge::QBTransactionWrapper;
using QuickSetupTasksViewModel = Bridge::QuickSetupTasksViewModel;
using SetUpTasksViewModel = Bridge::SetUpTasksViewModel;
using StickyNoteViewModel = Bridge::StickyNoteViewModel;
using ToDoCenterViewModel = Bridge::ToDoCenterViewModel;
using ToDoModel = Bridge::ToDoModel;
using ToDoModelWrapper = Bridge::ToDoModelWrapper;
using ToDoQbEntity = Bridge::ToDoQbEntity;
using ToDoQbEntityWrapper = Bridge::ToDoQbEntityWrapper;
using ToDoViewModelEvents = Bridge::ToDoViewModelEvents;
using ToDoViewModelEventsRoot = Bridge::ToDoViewModelEventsRoot;
using ToDoViewModelEventsWrapper = Bridge::ToDoViewModelEventsWrapper;
using ViewModelEventRoot = Bridge::ViewModelEventRoot;
using ViewModelEvents = Bridge::ViewModelEvents;
using ViewModelEventsReferenceClass = Bridge::ViewModelEventsReferenceClass;
using ViewModelEventsWrapper = Bridge::ViewModelEventsWrapper;

namespace Host
{
    internal static unsafe partial class Program
    {
        private static readonly List<IntPtr> hostStrings = new List<IntPtr>();

        /// <summary>A new native object of the host: a zeroed block of four slots.</summary>
        private static T* New<T>() where T : unmanaged
        {
            var block = Marshal.AllocHGlobal(4 * IntPtr.Size);
            for (var i = 0; i < 4; i++)
                Marshal.WriteIntPtr(block, i * IntPtr.Size, IntPtr.Zero);
            return (T*)block;
        }

        private static void Free(void* block) => Marshal.FreeHGlobal((IntPtr)block);

        /// <summary>Stores a pointer in slot 0 (or another slot) of a native object.</summary>
        private static void Link(void* native, void* value, int slot = 0) => ((IntPtr*)native)[slot] = (IntPtr)value;

        /// <summary>A host string (UTF-16), freed when the job ends.</summary>
        private static char* In(string text)
        {
            var p = Marshal.StringToHGlobalUni(text);
            hostStrings.Add(p);
            return (char*)p;
        }

        /// <summary>A string the bridge handed to the host: read, then freed.</summary>
        private static string Out(char* text)
        {
            var value = text == null ? null : new string(text);
            Marshal.FreeHGlobal((IntPtr)text);
            return value;
        }

        private static string FreeHostStrings(StringBuilder output)
        {
            hostStrings.ForEach(Marshal.FreeHGlobal);
            hostStrings.Clear();
            return output.ToString().TrimEnd();
        }

        /// <summary>The window's hook as the window calls it: the registered help message, then WM_DESTROY.</summary>
        private static string HelpId(HwndHook hook, int helpMessage)
        {
            var buffer = stackalloc char[64]; // zeroed: the hook copies the id without a terminator
            var handled = false;
            hook(IntPtr.Zero, helpMessage, IntPtr.Zero, (IntPtr)buffer, ref handled);
            var id = new string(buffer);
            hook(IntPtr.Zero, 2, IntPtr.Zero, IntPtr.Zero, ref handled);
            return id;
        }

        private delegate IntPtr HwndHook(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled);

        [Job("docs", "NAME TITLE (a document item in the attach dialog's list, a recommendation, the common state, the help id)")]
        private static string Docs(string[] args)
        {
            var output = new StringBuilder();
            var item = New<DocItem>();
            var itemWrapper = New<DocItemWrapper>();
            Module1.AllocDocItemHandle((DocItemHandle*)itemWrapper);
            Module1.SetDocItem((DocItemHandle*)itemWrapper, new DocCenterUI.ViewModel.DocItem());
            Module1.set_DocItemWrapper(item, itemWrapper);
            Module1.set_Name(item, In(args[0]));
            Module1.set_Title(item, In(args[1]));
            Module1.set_IsAttached(item, true);
            output.AppendLine($"item: {Out(Module1.get_Name(item))}, {Out(Module1.get_Title(item))}, attached {Module1.get_IsAttached(item)}");

            var list = new List<DocCenterUI.ViewModel.DocItem>();
            var dialog = New<AttachDialogViewModel>();
            var items = New<DocItemCollection>();
            var itemsWrapper = Module1.DocItemCollectionWrapper(New<DocItemCollectionWrapper>());
            Module1.SetManagedList((DocItemListHandle*)itemsWrapper, list);
            Link(items, itemsWrapper);
            Link(dialog, items);
            Module1.Add(Module1.get_AttachedItems(dialog), item);
            Module1.set_PermissionToAddDocs(dialog, true);
            output.AppendLine($"attach dialog: {Module1.get_Count(Module1.get_AttachedItems(dialog))} item(s), first {list[0].Name}, may add {DocCenterUI.ViewModel.AttachDialogViewModel.Instance.PermissionToAddDocs}");

            var recommendation = New<DocRecommendation>();
            var recommendationWrapper = Module1.getDocRecommendation(New<DocRecommendationWrapper>());
            Module1.fromDocRecommendation((DocRecommendationHandle*)recommendationWrapper, new DocCenterUI.ViewModel.DocRecommendation());
            Module1.set_RecommendationWrapper(recommendation, recommendationWrapper);
            Module1.set_RTitle(recommendation, In("Attach " + args[1]));
            var state = New<DocCenterCommonState>();
            var stateWrapper = Module1.getDocCenterCommonState(New<DocCenterCommonStateWrapper>());
            Module1.fromDocCenterCommonState((DocCenterCommonStateHandle*)stateWrapper, DocCenterUI.ViewModel.DocCenterCommonState.Instance);
            Link(state, stateWrapper);
            Link(state, recommendation, 1);
            Module1.setMigrationStatusBarText(state, In("Moving " + args[0]));
            output.AppendLine($"recommendation: {Out(Module1.get_RTitle(Module1.getDocRecommendation(state)))}; status bar: {Out(Module1.getMigrationStatusBarText(state))}");

            Module1.set_DocFileCenterOpen(true);
            output.AppendLine($"doc center help id: {HelpId(Module1.WinMssageHookDocCenter, Module1.GetDocWindowsHapIdMessage())}, open after close: {Module1.get_DocFileCenterOpen()}");

            Module1.DisposeAttachItemsVector(dialog);
            Module1.DisposeDocItemWrapper(item);
            Module1.deleteDocCenterCommonState(state);
            Free(dialog);
            Free(item);
            Free(state);
            return FreeHostStrings(output);
        }

        [Job("leads", "RECNUM NAME (a lead in the Lead Center's list, converted to a customer; lead count, Salesforce button, hooks)")]
        private static string Leads(string[] args)
        {
            var output = new StringBuilder();
            var repository = New<LeadRepository>();
            Module1.CoFileOpened(repository);
            var recNum = int.Parse(args[0]);
            var item = New<LeadItem>();
            var itemWrapper = New<LeadItemWrapper>();
            Module1.createLeadItemHandle((LeadItemHandle*)itemWrapper);
            Module1.fromLeadItem((LeadItemHandle*)itemWrapper, new LeadCenter.ViewModel.LeadItem { RecNum = recNum, IsConverted = true });
            Module1.getLeadItem(item, itemWrapper);

            var viewModel = New<LeadCenterViewModel>();
            var items = New<LeadItemCollection>();
            var itemsWrapper = Module1.LeadItemCollectionWrapper(New<LeadItemCollectionWrapper>());
            Module1.fromLeadItemCollection((LeadItemCollectionHandle*)itemsWrapper, LeadCenter.Model.LeadRepository.Instance.Leads);
            Module1.set_LeadItems(items, itemsWrapper);
            Link(viewModel, items);
            Module1.addLeadItem(Module1.get_LeadItems(viewModel), item);
            Module1.UnConvertLead(recNum);
            output.AppendLine($"leads: {Module1.getLeadItemCount(items)} in the list, {Module1.GetNumberOfLeads()} in the company file; lead {recNum} converted {LeadCenter.Model.LeadRepository.Instance.Leads[0].IsConverted}");
            output.AppendLine($"data verified {Module1.Rebuild(repository, true)}, rebuilt {Module1.Rebuild(repository, false)}");

            var converted = New<ConvertedLeadModel>();
            var convertedWrapper = New<ConvertedLeadItemWrapper>();
            Module1.createConvertedLeadModelHandle((ConvertedLeadModelHandle*)convertedWrapper);
            Module1.fromConvertedLeadModel((ConvertedLeadModelHandle*)convertedWrapper, new LeadCenter.Model.ConvertedLeadModel { Name = args[1], City = "Reno" });
            Module1.getConvertedLeadModel(converted, convertedWrapper);
            var convertArgs = new LeadCenter.Commands.ConvertCustomerCommandEventArgs();
            var command = New<ConvertCustomerCommandEventArgs>();
            var commandWrapper = New<ConvertCustomerCommandEventArgsWrapper>();
            Module1.createConvertCustomerCommandEventArgsHandle((ConvertCustomerCommandEventArgsHandle*)commandWrapper);
            Module1.fromConvertCustomerCommandEventArgs((ConvertCustomerCommandEventArgsHandle*)commandWrapper, convertArgs);
            Module1.getConvertCustomerCommandEventArgs(command, commandWrapper);
            Module1.setCustomerRecNum(command, recNum + 1000);
            Module1.setErrorParam(command, In(""));
            output.AppendLine($"convert {Out(Module1.getName(converted))} of {Out(Module1.getCity(converted))}: customer {convertArgs.CustomerRecNum}");

            Module1.SetSalesForceData(In("Sync"), In("http://127.0.0.1/sf"), true);
            var salesforce = LeadCenter.ViewModel.LeadCenterViewModel.GetSalesForce();
            output.AppendLine($"salesforce button: {salesforce.SfButtonText} {salesforce.SfButtonURL} shown {salesforce.SfShowButton}");
            Module1.SetLeadCenterState(true);
            output.AppendLine($"lead center help id: {HelpId(Module1.HandleCopyData, Module1.GetLeadWindowsHapIdMessage())}, running after close: {Module1.GetLeadCenterState()}");
            var handled = false;
            Module1.HandleClose(IntPtr.Zero, 0x0010, IntPtr.Zero, IntPtr.Zero, ref handled);

            Module1.DisposeLeadItemsVector(viewModel);
            Module1.deleteLeadItem(item);
            Module1.deleteConvertedLeadModel(converted);
            Module1.deleteConvertCustomerCommandEventArgs(command);
            Module1.CoFileClosed(repository);
            Free(viewModel);
            Free(item);
            Free(converted);
            Free(command);
            Free(repository);
            return FreeHostStrings(output);
        }

        [Job("payments", "FROM CUSTREC NAME INVOICE (reminder e-mails and settings; a payment item with an invoice in the list; hooks)")]
        private static string Payments(string[] args)
        {
            var output = new StringBuilder();
            var viewModel = New<PaymentCenterViewModel>();
            var events = New<PaymentCenterViewModelEventWrapper>();
            var eventsWrapper = New<ViewModelEventsWrapper>();
            Module1.ViewModelEventsReferenceClassCtorWorker((ViewModelEventsReferenceClass*)eventsWrapper);
            Module1.ViewModelEventsReferenceClassSetReferenceWorker((ViewModelEventsReferenceClass*)eventsWrapper, new ViewModelEvents());
            Link(events, eventsWrapper);
            Module1.setReminderEmails(viewModel, In(args[0]), In("Overdue"), In("Your invoice is overdue."), In("Almost due"), In("Your invoice is almost due."));
            Module1.setTotalPaymentItems(viewModel, 1);
            Module1.setOCDableLink(viewModel, In("Get paid online"), In("http://127.0.0.1/ocd"));
            Module1.setBetaID(viewModel, In("beta-7"));
            var center = PaymentCenter.ViewModel.PaymentCenterViewModel.Instance;
            output.AppendLine($"reminders from {Out(Module1.PaymentCenter_EmailFrom_GET(viewModel))}: {Out(Module1.PaymentCenter_OverdueEmailSubject_GET(viewModel))} / {Out(Module1.PaymentCenter_AlmostOverdueEmailText_GET(viewModel))}");
            output.AppendLine($"items {center.TotalPaymentItems}, link {center.OCDableLinkDisplayText} {center.OCDableLinkURL}, beta {center.BetaID}");

            var item = New<PaymentItem>();
            var itemWrapper = New<PaymentItemWrapper>();
            Module1.PaymentItemReferenceClassCtorWorker((PaymentItemReferenceClass*)itemWrapper);
            Module1.PaymentItemReferenceClassSetReferenceWorker((PaymentItemReferenceClass*)itemWrapper, new PaymentCenter.ViewModel.PaymentItem());
            Module1.PaymentItemCtorWithPItem(item, itemWrapper);
            Module1.PaymentItem_Name_SET(item, In(args[2]));
            Module1.PaymentItem_CustRecNum_SET(item, int.Parse(args[1]));
            Module1.PaymentItem_AddInvoiceItem(item, In(args[3]), In("Invoice"), In("2026-11-01"), In("2026-12-01"), In("13"), In("250.00"), In("1001"));
            var list = new List<PaymentCenter.ViewModel.PaymentItem>();
            var items = New<PaymentItemCollection>();
            var itemsWrapper = Module1.getPaymentItemCollectionWrapper(New<PaymentItemCollectionWrapper>());
            Module1.PaymentItemCollectionReferenceClassSetReferenceWorker((PaymentItemCollectionReferenceClass*)itemsWrapper, list);
            Module1.set_PaymentItems(items, itemsWrapper);
            Link(viewModel, items);
            Module1.PaymentItemCollectionAdd(Module1.get_PaymentItems(viewModel), item);
            output.AppendLine($"payment items: {Module1.PaymentItemCollection_Count_GET(items)}, {Out(Module1.PaymentItem_Name_GET(item))} has invoice {args[3]}: {Module1.PaymentItem_DoesContainInvoiceItemByRecNum(item, In(args[3]))}; e-mail command: {Out(Module1.PaymentItem_GetQBCommandSendEmailArgStr(item))}");

            Module1.doPaymentViewRefresh(viewModel);
            Module1.PaymentCenterWindow_IsRunningSET(true);
            output.AppendLine($"payment center help id: {HelpId(Module1.WndProc, Module1.GetWindowsHapIdMessage())}, running after close: {Module1.PaymentCenterWindow_IsRunningGET()}");

            Module1.deletePaymentCenterViewModel(viewModel);
            Module1.PaymentItemDtor(item);
            Module1.ViewModelEventsDtor(events);
            Free(events);
            Free(viewModel);
            Free(item);
            return FreeHostStrings(output);
        }

        [Job("wizard1099", "VENDORID NAME BOX THRESHOLD (a 1099 vendor, threshold and account in their lists; add, delete and reload notifications; hooks)")]
        private static string Wizard1099(string[] args)
        {
            var output = new StringBuilder();
            var viewModel = New<QB1099ViewModel>();
            var events = New<QB1099ModelEventWrapper>();
            var eventsRoot = Module1.InitViewModelEventRoot(New<ViewModelEventRoot>());
            Module1.SetViewModelEventTarget(eventsRoot, new QB1099ViewModelEvent());
            events->m_pHandle = eventsRoot;

            var vendorId = int.Parse(args[0]);
            var vendor = New<QB1099Vendor>();
            var vendorWrapper = New<QB1099VendorWrapper>();
            Module1.QB1099VendorReferenceClassCtorWorker((QB1099VendorReferenceClass*)vendorWrapper);
            Module1.QB1099VendorReferenceClassSetReferenceWorker((QB1099VendorReferenceClass*)vendorWrapper, new QB1099Wizard.Model.QBVendorEntity());
            Module1.QB1099VendorCtorWithPItem(vendor, vendorWrapper);
            Module1.QB1099Vendor_Id_SET(vendor, vendorId);
            Module1.QB1099Vendor_Name_SET(vendor, In(args[1]));
            var vendors = New<QB1099VendorCollection>();
            var vendorsWrapper = Module1.ConstructHandle(New<QB1099VendorCollectionWrapper>());
            Module1.BSetModels(vendorsWrapper, new List<QB1099Wizard.Model.QBVendorEntity>());
            Module1.QB1099VendorCollectionCtorWithPItem(vendors, vendorsWrapper);
            Module1.AddVendor1099(vendors, vendor);
            output.AppendLine($"1099 vendors: {Module1.GetVendor1099Count(vendors)}, {Module1.QB1099Vendor_Id_GET(vendor)} {Out(Module1.QB1099Vendor_Name_GET(vendor))} listed {Module1.ContainsVendor1099(vendors, vendor)}");

            var threshold = New<QB1099Threshold>();
            var thresholdWrapper = New<QB1099ThresholdWrapper>();
            Module1.QB1099ThresholdReferenceClassCtorWorker((QB1099ThresholdReferenceClass*)thresholdWrapper);
            Module1.QB1099ThresholdReferenceClassSetReferenceWorker((QB1099ThresholdReferenceClass*)thresholdWrapper, new QB1099Wizard.Model.QBThresholdEntity());
            Module1.QB1099ThresholdCtorWithPItem(threshold, thresholdWrapper);
            Module1.QB1099Threshold_Box_SET(threshold, In(args[2]));
            Module1.QB1099Threshold_Threshold_SET(threshold, double.Parse(args[3], System.Globalization.CultureInfo.InvariantCulture));
            var thresholds = New<QB1099ThresholdCollection>();
            var thresholdsWrapper = Module1.ConstructHandle(New<QB1099ThresholdCollectionWrapper>());
            Module1.BSetModels(thresholdsWrapper, new List<QB1099Wizard.Model.QBThresholdEntity>());
            Module1.QB1099ThresholdCollectionCtorWithPItem(thresholds, thresholdsWrapper);
            Module1.AddThreshold(thresholds, threshold);
            output.AppendLine($"thresholds: {Module1.GetThresholdCount(thresholds)}, box {Out(Module1.QB1099Threshold_Box_GET(threshold))} from {Module1.QB1099Threshold_Threshold_GET(threshold).ToString(System.Globalization.CultureInfo.InvariantCulture)}");

            var account = New<QB1099Account>();
            var accountWrapper = New<QB1099AccountWrapper>();
            Module1.QB1099AccountReferenceClassCtorWorker((QB1099AccountReferenceClass*)accountWrapper);
            Module1.QB1099AccountReferenceClassSetReferenceWorker((QB1099AccountReferenceClass*)accountWrapper, new QB1099Wizard.Model.QBAccountEntity());
            Module1.QB1099AccountCtorWithPItem(account, accountWrapper);
            Module1.QB1099Account_Id_SET(account, 80);
            Module1.QB1099Account_Box_SET(account, In(args[2]));
            var accounts = New<QBAccountCollection>();
            var accountsWrapper = Module1.ConstructHandle(New<QB1099AccountCollectionWrapper>());
            Module1.BSetModels(accountsWrapper, new List<QB1099Wizard.Model.QBAccountEntity>());
            Module1.QBAccountCollectionCtorWithPItem(accounts, accountsWrapper);
            Module1.AddAccount(accounts, account);
            output.AppendLine($"accounts: {Module1.GetAccountCount(accounts)}, box {Out(Module1.QB1099Account_Box_GET(account))}");

            Module1.AddNewVendor(viewModel, vendorWrapper);
            Module1.AddNew1099Account(viewModel, accountWrapper);
            var data = QB1099Wizard.DataAccess.QB1099EntityFactory.QB1099VendorEntityData.Entities.Count;
            Module1.DeleteVendor(viewModel, vendorId);
            Module1.Reload1099Accounts(viewModel);
            output.AppendLine($"wizard data: {data} vendor(s) after add, {QB1099Wizard.DataAccess.QB1099EntityFactory.QB1099VendorEntityData.Entities.Count} after delete, {QB1099Wizard.DataAccess.QB1099EntityFactory.QB1099AccountEntityData.Entities.Count} account(s) after reload");
            Module1.RaiseDataRefreshComplete(viewModel);
            Module1.SetWizardRunning(true);
            output.AppendLine($"wizard help id: {HelpId(Module1.WizardWindowHook, Module1.Get1099WindowsHapIdMsg())}, running after close: {Module1.IsWizardRunning()}");

            Module1.ReleaseVendor1099Collection(vendors);
            Module1.ReleaseThresholdCollection(thresholds);
            Module1.ReleaseAccountCollection(accounts);
            Module1.QB1099VendorDtor(vendor);
            Module1.QB1099ThresholdDtor(threshold);
            Module1.QB1099AccountDtor(account);
            Module1.ReleaseModelEventWrapper(events);
            foreach (var block in new void*[] { viewModel, events, vendor, vendors, threshold, thresholds, account, accounts })
                Free(block);
            return FreeHostStrings(output);
        }

        [Job("calendar", "DATE TXNID AMOUNT (preferences; the month's data asked for and fed in: a transaction entered, due and modified; hooks)")]
        private static string Calendar(string[] args)
        {
            var output = new StringBuilder();
            var viewModel = New<QBCalendarViewModel>();
            var events = New<QBCalendarViewModelEventWrapper>();
            var eventsWrapper = New<QBCalendarViewModelEventsWrapper>();
            Module1.CalendarEventsRootInit((ay*)eventsWrapper);
            Module1.CalendarEventsRootAssign((ay*)eventsWrapper, new QBCalendarViewModelEvents());
            Link(events, eventsWrapper);
            output.AppendLine($"preferences set: upcoming {Module1.CalendarSetUpcomingRange(viewModel, 2)}, past due {Module1.CalendarSetPastDueRange(viewModel, 3)}, view {Module1.SetCalendarView(viewModel, 1, 0)}, days in week {Module1.SetDaysInWeek(viewModel, 5)} (8: {Module1.SetDaysInWeek(viewModel, 8)}), panel {Module1.SetPanelState(viewModel, 1, 0)}, filter {Module1.SetFilterSelected(viewModel, 4)}");
            output.AppendLine($"system date {args[0]} taken: {Module1.SetCalendarSystemDate(viewModel, In(args[0]))}");

            var txn = New<QBTransaction>();
            var txnWrapper = New<QBTransactionWrapper>();
            Module1.TransactionRootInit((at*)txnWrapper);
            Module1.TransactionRootAssign((at*)txnWrapper, new QBCalendar.Model.QBTransaction());
            Module1.TransactionInit(txn, txnWrapper);
            Module1.TransactionSetUniqueID(txn, In(args[1]));
            Module1.TransactionSetTxnType(txn, In("Invoice"));
            Module1.TransactionSetAmount(txn, In(args[2]));
            Module1.TransactionSetDueDate(txn, In(args[0]));
            output.AppendLine($"transaction {Out(Module1.TransactionGetUniqueID(txn))} {Out(Module1.TransactionGetTxnType(txn))} {Out(Module1.TransactionGetAmount(txn))}: valid {Out(Module1.TransactionGetIsValid(txn))}, constructed {Out(Module1.TransactionGetObjectConstructed(txn))}");
            output.AppendLine($"entered {Module1.AddEnteredTransaction(viewModel, txn)}, again {Module1.AddEnteredTransaction(viewModel, txn)}, due {Module1.AddDueTransaction(viewModel, txn)}, modified {Module1.NotifyTransactionModified(viewModel, txn)}, loaded {Module1.RaiseLoadCalendarDataCompleted(viewModel)}");

            Module1.SetCalendarRunning(true);
            output.AppendLine($"calendar help id: {HelpId(Module1.CalendarWndProc, Module1.GetCalendarWindowsHapIdMessage())}, running after close: {Module1.IsCalendarRunning()}");

            Module1.TransactionRelease(txn);
            Module1.CalendarEventWrapperRelease(events);
            Free(viewModel);
            Free(events);
            Free(txn);
            return FreeHostStrings(output);
        }

        [Job("todo", "ENTITYID NAME DETAILS DUEDATE (company file opened; an entity and a to-do from the host; the entity's name; a new to-do; the To-Do Center opened; hooks)")]
        private static string ToDo(string[] args)
        {
            var output = new StringBuilder();
            var repository = ToDoCenter.Model.ToDoRepository.Instance;
            var viewModel = New<ToDoCenterViewModel>();
            Module1.tr = New<ToDoViewModelEventsWrapper>();
            Module1.ToDoEventsRootInit((bf*)Module1.tr);
            Module1.BCreateEventsHandler((ToDoViewModelEventsRoot*)Module1.tr, new ToDoViewModelEvents());
            Module1.ToDoSetConnectionString(viewModel, In("Data Source=company.todo"));
            Module1.ToDoCompanyFileOpened(viewModel, In("company.qbw"));
            output.AppendLine($"company file {repository.CompanyFile}, database {repository.DbConnectionString}");

            var entityId = int.Parse(args[0]);
            var entity = New<ToDoQbEntity>();
            var entityWrapper = Module1.BConstructHandle(New<ToDoQbEntityWrapper>());
            Module1.BSetModel(entityWrapper, new ToDoCenter.Model.QbEntity());
            Module1.BSetModelWrapper(entity, entityWrapper);
            Module1.BSetQbEntityId(entity, entityId);
            Module1.BSetQbEntityName(entity, In(args[1]));
            Module1.ToDoAddEntityType1(viewModel, entityWrapper);
            var name = Module1.BGetEntityDisplayName(entityId);
            output.AppendLine($"entity {Module1.BGetQbEntityId(entity)} {Out(Module1.BGetQbEntityName(entity))}: {new string(name)}");
            Marshal.FreeHGlobal((IntPtr)name);

            var toDo = New<ToDoModel>();
            var toDoWrapper = Module1.BConstructHandle(New<ToDoModelWrapper>());
            Module1.BSetModel(toDoWrapper, new ToDoCenter.Model.ToDoModel());
            Module1.BSetModelWrapper(toDo, toDoWrapper);
            Module1.BSetToDoId(toDo, 1);
            Module1.BSetToDoDetails(toDo, In(args[2]));
            Module1.BSetToDoDueDateTime(toDo, In(args[3]));
            Module1.BSetToDoStatus(toDo, false, false);
            Module1.ToDoNotifyModel(viewModel, toDoWrapper);
            output.AppendLine($"to-do {Module1.BGetToDoId(toDo)} {Out(Module1.BGetToDoDetails(toDo))} due {DateTime.Parse(Out(Module1.BGetToDoDueDateTime(toDo))):yyyy-MM-dd} status {Module1.BGetToDoStatus(toDo)}; repository holds {repository.ToDos.Count}");
            output.AppendLine($"created: {Module1.BCreateToDo(1, 2, In("Call " + args[1]), In(args[3]), null)}; repository holds {repository.ToDos.Count}");
            Module1.ToDoNotifyModelFlagged(viewModel, toDoWrapper);
            output.AppendLine($"after the flagged notification: {repository.ToDos.Count}");

            var ansi = Marshal.StringToHGlobalAnsi("1");
            var id = Marshal.StringToHGlobalAnsi(args[0]);
            var zero = Marshal.StringToHGlobalAnsi("0");
            Module1.BShowToDoCenter(null, (sbyte*)ansi, (sbyte*)id, (sbyte*)zero);
            new[] { ansi, id, zero }.ToList().ForEach(Marshal.FreeHGlobal);
            Module1.BSetIsRunning(true);
            output.AppendLine($"to-do help id: {HelpId(Module1.BToDoWindowHook, Module1.GetToDoWindowsHapIdMessage())}, running after close: {Module1.BGetIsRunning()}");

            Module1.ToDoDeleteEntityType1(viewModel, entityWrapper);
            Module1.ToDoCompanyFileClosed(viewModel);
            Module1.ToDoReleaseEvents();
            Module1.BFinalizeModelWrapper(toDo);
            Module1.BFinalizeModelWrapper(entity);
            Free(viewModel);
            Free(toDo);
            Free(entity);
            return FreeHostStrings(output);
        }

        /// <summary>Opens a feature's WPF window as the host does; where WPF is missing (Mono) says so.</summary>
        private static string Window(Action open)
        {
            try
            {
                open();
                return "shown";
            }
            catch (Exception ex) when (ex is TypeLoadException || ex is System.IO.FileNotFoundException || ex is MissingMethodException)
            {
                return "not shown, WPF is missing here (" + ex.GetType().Name + ")";
            }
        }

        private static stlp_std.ch* StdString(string text)
        {
            var value = New<stlp_std.ch>();
            value->_M_start = (sbyte*)Marshal.StringToHGlobalAnsi(text);
            hostStrings.Add((IntPtr)value->_M_start);
            return value;
        }

        [Job("setup-options", "SKU COUNTRY (quick set-up options and the set-up tasks' counts, names and bounds; the set-up windows)")]
        private static string SetUp(string[] args)
        {
            var output = new StringBuilder();
            var quick = New<QuickSetupTasksViewModel>();
            var strings = new[] { StdString(args[0]), StdString("pro"), StdString("/company"), StdString(args[1]), StdString("<adr/>") };
            Module1.QuickSetupSetOptions(quick, strings[0], strings[1], strings[2], strings[3], true);
            Module1.QuickSetupSetAdrContent(quick, strings[4]);
            var options = global::SetUp.ViewModel.QuickSetupViewModel.Instance;
            output.AppendLine($"quick set-up: {options.SKU} {options.flavor} {options.defaultFilePath} {options.defaultCountry}, content {options.ADRContent}, warn {Module1.QuickSetupGetShowWarning(quick)}");

            var tasks = New<SetUpTasksViewModel>();
            Module1.SetUpTasksSetContacts(tasks, 3, 2, 1);
            Module1.SetUpTasksSetAccounts(tasks, 2, 1);
            Module1.SetUpTasksSetItems(tasks, 4, 0, 6);
            Module1.SetUpTasksSetContactNames(tasks, In("<contacts/>"));
            Module1.SetUpTasksSetBounds(tasks, 10, 20, 640, 480);
            var model = global::SetUp.ViewModel.SetUpTasksWPFViewModel.Instance;
            output.AppendLine($"set-up tasks: {model.Customers} customers, {model.BankAccounts} bank accounts, {model.InventoryItems} inventory items, {model.contactNameXML}, at {model.StartX},{model.StartY} {model.SWidth}x{model.SHeight}");
            output.AppendLine($"quick set-up window: {Window(() => Module1.ShowQuickSetupWindow(null, 10, 20, 640, 480))}");
            output.AppendLine($"set-up tasks window: {Window(() => Module1.ShowSetUpTasksWindow(null, 10, 20, 640, 480, false, true))}");
            Module1.SetUpTasksSaveState();

            foreach (var block in new void*[] { quick, tasks, strings[0], strings[1], strings[2], strings[3], strings[4] })
                Free(block);
            return FreeHostStrings(output);
        }

        [Job("stickynote", "NOTE (the note and its bounds; the note window)")]
        private static string StickyNote(string[] args)
        {
            var output = new StringBuilder();
            var viewModel = New<StickyNoteViewModel>();
            Module1.StickyNoteSetNote(viewModel, In(args[0]));
            Module1.StickyNoteSetBounds(viewModel, 40, 60, 200, 150);
            var note = QBStickyNotes.ViewModel.StickyNoteViewModel.Instance;
            output.AppendLine($"note: {note.Note} at {note.StartX},{note.StartY} {note.SWidth}x{note.SHeight}");
            output.AppendLine($"note window: {Window(() => Module1.ShowStickyNoteWindow(null, 40, 60, 200, 150))}");
            Module1.StickyNoteSaveState();
            Free(viewModel);
            return FreeHostStrings(output);
        }

        [Job("ipn", "URL (the IPN reconcile form on the host's URL)")]
        private static string Ipn(string[] args)
        {
            var output = new StringBuilder();
            var form = New<IPNReconcileFormWindow>();
            Link(form, (void*)0x1234);
            output.AppendLine($"form window handle: 0x{(long)Module1.get_MainWindow(Module1.get_Instance(form)):x}");
            output.AppendLine($"reconcile form on {args[0]}: {Window(() => Module1.DisplyIPNReconcileForm(null, 0, 0, 800, 600, In(args[0])))}");
            Free(form);
            return FreeHostStrings(output);
        }
    }
}
