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
using AttachDialogViewModel = Bridge::AttachDialogViewModel;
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
using MiniDocCenterViewModel = Bridge::MiniDocCenterViewModel;
using MiniDocCenterViewModelEvents = Bridge::MiniDocCenterViewModelEvents;
using MiniDocCenterViewModelEventsHandle = Bridge::MiniDocCenterViewModelEventsHandle;
using MiniDocCenterViewModelEventsWrapper = Bridge::MiniDocCenterViewModelEventsWrapper;
using MiniDocCenterViewModelEventWrapper = Bridge::MiniDocCenterViewModelEventWrapper;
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
using QB1099AccountCollection = Bridge::QB1099AccountCollection;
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
using QBCalendarEventsRoot = Bridge::QBCalendarEventsRoot;
using QBCalendarViewModel = Bridge::QBCalendarViewModel;
using QBCalendarViewModelEvents = Bridge::QBCalendarViewModelEvents;
using QBCalendarViewModelEventsWrapper = Bridge::QBCalendarViewModelEventsWrapper;
using QBCalendarViewModelEventWrapper = Bridge::QBCalendarViewModelEventWrapper;
using QBTransaction = Bridge::QBTransaction;
using QBTransactionWrapper = Bridge::QBTransactionWrapper;
using QBVendor = Bridge::QBVendor;
using QBVendorCollection = Bridge::QBVendorCollection;
using QBVendorCollectionWrapper = Bridge::QBVendorCollectionWrapper;
using QBVendorReferenceClass = Bridge::QBVendorReferenceClass;
using QBVendorWrapper = Bridge::QBVendorWrapper;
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
using TransactionRoot = Bridge::TransactionRoot;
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

        [Job("docs", "NAME TITLE (a document item in the attach dialog's and the Mini Doc Center's lists, the latter released; a recommendation, the common state, the help id)")]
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

            var miniList = new List<DocCenterUI.ViewModel.DocItem>();
            var mini = New<MiniDocCenterViewModel>();
            var miniItems = New<DocItemCollection>();
            var miniItemsWrapper = Module1.DocItemCollectionWrapper(New<DocItemCollectionWrapper>());
            Module1.SetManagedList((DocItemListHandle*)miniItemsWrapper, miniList);
            Link(miniItems, miniItemsWrapper);
            Link(mini, miniItems);
            var miniEvents = New<MiniDocCenterViewModelEventWrapper>();
            var miniEventsWrapper = New<MiniDocCenterViewModelEventsWrapper>();
            Module1.createMiniDocCenterViewModelEventsHandle((MiniDocCenterViewModelEventsHandle*)miniEventsWrapper);
            Module1.fromMiniDocCenterViewModelEvents((MiniDocCenterViewModelEventsHandle*)miniEventsWrapper, new MiniDocCenterViewModelEvents());
            Link(miniEvents, miniEventsWrapper);
            Module1.Add(Module1.getDocItemCollection(mini), item);
            output.AppendLine($"mini doc center: {Module1.get_Count(Module1.getDocItemCollection(mini))} item(s), first {miniList[0].Name}");
            Module1.deleteMiniDocCenterViewModel(mini);
            Module1.deleteMiniDocCenterViewModelEventWrapper(miniEvents);
            output.AppendLine($"mini doc center released: its collection and events wrapper freed, the list keeps {miniList.Count} item(s)");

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
            Free(mini);
            Free(miniEvents);
            return FreeHostStrings(output);
        }

        [Job("leads", "RECNUM NAME (a lead in the Lead Center's list, converted to a customer, its fields; the list after remove, remove-at and clear; lead count, Salesforce button, hooks)")]
        private static string Leads(string[] args)
        {
            var output = new StringBuilder();
            var repository = New<LeadRepository>();
            Module1.CoFileOpened(repository);
            var recNum = int.Parse(args[0]);
            LeadItem* Lead(int number)
            {
                var lead = New<LeadItem>();
                var wrapper = New<LeadItemWrapper>();
                Module1.createLeadItemHandle((LeadItemHandle*)wrapper);
                Module1.fromLeadItem((LeadItemHandle*)wrapper, new LeadCenter.ViewModel.LeadItem { RecNum = number });
                return Module1.getLeadItem(lead, wrapper);
            }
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
            var names = args[1].Split(' ');
            Module1.fromConvertedLeadModel((ConvertedLeadModelHandle*)convertedWrapper, new LeadCenter.Model.ConvertedLeadModel
            {
                Name = args[1], City = "Reno", Salutation = "Ms.", FirstName = names[0], MiddleName = "J.", LastName = names[names.Length - 1],
                CompanyName = "Lee Catering", Phone = "555-0100", AltPhone = "555-0101", Fax = "555-0102", Email = "lead@example.com",
                Contact = args[1], AltContact = "Bo Ng", AddrLine1 = "1 Main St", AddrLine2 = "Suite 2", AddrLine3 = "Reno NV 89501",
                AddrLine4 = "Washoe County", AddrLine5 = "USA", Notes = "met at the fair",
            });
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
            output.AppendLine($"converted lead: {Out(Module1.getSalutation(converted))} {Out(Module1.getFirstName(converted))} {Out(Module1.getMiddleName(converted))} {Out(Module1.getLastName(converted))} of {Out(Module1.getCompanyName(converted))}, phone {Out(Module1.getPhone(converted))} alt {Out(Module1.getAltPhone(converted))} fax {Out(Module1.getFax(converted))}, {Out(Module1.getEmail(converted))}, contacts {Out(Module1.getContact(converted))} / {Out(Module1.getAltContact(converted))}");
            output.AppendLine($"converted lead address: {Out(Module1.getAddrLine1(converted))} | {Out(Module1.getAddrLine2(converted))} | {Out(Module1.getAddrLine3(converted))} | {Out(Module1.getAddrLine4(converted))} | {Out(Module1.getAddrLine5(converted))}; notes: {Out(Module1.getNotes(converted))}");
            Module1.setErrorType(command, 2);
            output.AppendLine($"conversion error type: {convertArgs.ErrorType}");

            var leadList = LeadCenter.Model.LeadRepository.Instance.Leads;
            Link(repository, items);
            var leads = Module1.getMyLeadCollection(repository);
            var second = Lead(recNum + 1);
            var third = Lead(recNum + 2);
            Module1.addLeadItem(leads, second);
            Module1.addLeadItem(leads, third);
            output.Append($"lead list: {string.Join(",", leadList.Select(l => l.RecNum))}");
            Module1.removeLeadItem(leads, item);
            output.Append($"; remove {recNum}: {string.Join(",", leadList.Select(l => l.RecNum))}");
            Module1.removeLeadItemAt(leads, 0);
            output.Append($"; remove-at 0: {string.Join(",", leadList.Select(l => l.RecNum))}");
            Module1.clearLeadItems(leads);
            output.AppendLine($"; clear: {Module1.getLeadItemCount(leads)} left");

            Module1.SetSalesForceData(In("Sync"), In("http://127.0.0.1/sf"), true);
            var salesforce = LeadCenter.ViewModel.LeadCenterViewModel.GetSalesForce();
            output.AppendLine($"salesforce button: {salesforce.SfButtonText} {salesforce.SfButtonURL} shown {salesforce.SfShowButton}");
            Module1.SetLeadCenterState(true);
            output.AppendLine($"lead center help id: {HelpId(Module1.HandleCopyData, Module1.GetLeadWindowsHapIdMessage())}, running after close: {Module1.GetLeadCenterState()}");
            var handled = false;
            Module1.HandleClose(IntPtr.Zero, 0x0010, IntPtr.Zero, IntPtr.Zero, ref handled);

            Module1.DisposeLeadItemsVector(viewModel);
            Module1.deleteLeadItem(item);
            Module1.deleteLeadItem(second);
            Module1.deleteLeadItem(third);
            Module1.deleteConvertedLeadModel(converted);
            Module1.deleteConvertCustomerCommandEventArgs(command);
            Module1.CoFileClosed(repository);
            Free(viewModel);
            Free(item);
            Free(second);
            Free(third);
            Free(converted);
            Free(command);
            Free(repository);
            return FreeHostStrings(output);
        }

        [Job("payments", "FROM CUSTREC NAME INVOICE (reminder e-mails and settings; a payment item with an invoice in the list, its fields; the list after remove and remove-at; hooks)")]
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
            Module1.PaymentItem_Title_SET(item, In("Invoice " + args[3]));
            Module1.PaymentItem_GroupTitle_SET(item, In("Overdue"));
            Module1.PaymentItem_SubGroupTitle_SET(item, In("1-30 days"));
            Module1.PaymentItem_Phone_SET(item, In("555-0100"));
            Module1.PaymentItem_Email_SET(item, In("customer@example.com"));
            Module1.PaymentItem_TotalAmount_SET(item, In("250.00"));
            Module1.PaymentItem_TxnNotes_SET(item, In("second reminder"));
            output.AppendLine($"item fields: {Out(Module1.PaymentItem_Title_GET(item))} | {Out(Module1.PaymentItem_GroupTitle_GET(item))} | {Out(Module1.PaymentItem_SubGroupTitle_GET(item))} | {Out(Module1.PaymentItem_Phone_GET(item))} | {Out(Module1.PaymentItem_Email_GET(item))} | {Out(Module1.PaymentItem_TotalAmount_GET(item))} | customer {Module1.PaymentItem_CustRecNum_GET(item)} | {Out(Module1.PaymentItem_TxnNotes_GET(item))}; text-message command: {Out(Module1.PaymentItem_GetQBCommandSendTextMessageArgStr(item))}");

            var other = New<PaymentItem>();
            var otherWrapper = New<PaymentItemWrapper>();
            Module1.PaymentItemReferenceClassCtorWorker((PaymentItemReferenceClass*)otherWrapper);
            Module1.PaymentItemReferenceClassSetReferenceWorker((PaymentItemReferenceClass*)otherWrapper, new PaymentCenter.ViewModel.PaymentItem());
            Module1.PaymentItemCtorWithPItem(other, otherWrapper);
            Module1.PaymentItem_Name_SET(other, In("Cy Ho"));
            Module1.PaymentItemCollectionAdd(items, other);
            output.Append($"payment list: {string.Join(", ", list.Select(i => i.Name))}");
            Module1.PaymentItemCollectionRemove(items, item);
            output.Append($"; remove {args[2]}: {string.Join(", ", list.Select(i => i.Name))}");
            Module1.PaymentItemCollectionRemoveAt(items, 0);
            output.AppendLine($"; remove-at 0: {Module1.PaymentItemCollection_Count_GET(items)} left");

            Module1.doPaymentViewRefresh(viewModel);
            Module1.PaymentCenterWindow_IsRunningSET(true);
            output.AppendLine($"payment center help id: {HelpId(Module1.WndProc, Module1.GetWindowsHapIdMessage())}, running after close: {Module1.PaymentCenterWindow_IsRunningGET()}");

            Module1.deletePaymentCenterViewModel(viewModel);
            Module1.PaymentItemDtor(item);
            Module1.PaymentItemDtor(other);
            Module1.ViewModelEventsDtor(events);
            Free(events);
            Free(viewModel);
            Free(item);
            Free(other);
            return FreeHostStrings(output);
        }

        [Job("wizard1099", "VENDORID NAME BOX THRESHOLD (a 1099 vendor and its fields, the vendor picked in the select-vendor list, a threshold, an account in both account lists; add, delete and reload notifications; hooks)")]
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
            var names = args[1].Split(' ');
            Module1.QB1099Vendor_TaxID_SET(vendor, In("12-3456789"));
            Module1.QB1099Vendor_CompanyName_SET(vendor, In(args[1] + " Carpentry"));
            Module1.QB1099Vendor_Salutation_SET(vendor, In("Mr."));
            Module1.QB1099Vendor_FirstName_SET(vendor, In(names[0]));
            Module1.QB1099Vendor_MiddleName_SET(vendor, In("A."));
            Module1.QB1099Vendor_LastName_SET(vendor, In(names[names.Length - 1]));
            Module1.QB1099Vendor_Address1_SET(vendor, In("2 Oak Ave"));
            Module1.QB1099Vendor_Address2_SET(vendor, In("Unit 5"));
            Module1.QB1099Vendor_Address3_SET(vendor, In("Reno NV 89501"));
            Module1.QB1099Vendor_Address4_SET(vendor, In("Washoe County"));
            Module1.QB1099Vendor_Address5_SET(vendor, In("USA"));
            Module1.QB1099Vendor_Phone_SET(vendor, In("555-0199"));
            output.AppendLine($"1099 vendor fields: tax id {Out(Module1.QB1099Vendor_TaxID_GET(vendor))}, {Out(Module1.QB1099Vendor_CompanyName_GET(vendor))}, {Out(Module1.QB1099Vendor_Salutation_GET(vendor))} {Out(Module1.QB1099Vendor_FirstName_GET(vendor))} {Out(Module1.QB1099Vendor_MiddleName_GET(vendor))} {Out(Module1.QB1099Vendor_LastName_GET(vendor))}, {Out(Module1.QB1099Vendor_Address1_GET(vendor))} | {Out(Module1.QB1099Vendor_Address2_GET(vendor))} | {Out(Module1.QB1099Vendor_Address3_GET(vendor))} | {Out(Module1.QB1099Vendor_Address4_GET(vendor))} | {Out(Module1.QB1099Vendor_Address5_GET(vendor))}, phone {Out(Module1.QB1099Vendor_Phone_GET(vendor))}");

            var picked = New<QBVendor>();
            var pickedWrapper = New<QBVendorWrapper>();
            Module1.QBVendorReferenceClassCtorWorker((QBVendorReferenceClass*)pickedWrapper);
            Module1.QBVendorReferenceClassSetReferenceWorker((QBVendorReferenceClass*)pickedWrapper, new QB1099Wizard.Model.QBSelect1099VendorEntity());
            Module1.QBVendorCtorWithPItem(picked, pickedWrapper);
            Module1.QBVendor_Id_SET(picked, vendorId);
            Module1.QBVendor_Name_SET(picked, In(args[1]));
            Module1.QBVendor_Is1099_SET(picked, true);
            Module1.QBVendor_Accounts_SET(picked, In("Subcontractors"));
            var selectVendors = New<QBVendorCollection>();
            var selectVendorsWrapper = Module1.ConstructHandle(New<QBVendorCollectionWrapper>());
            Module1.BSetModels(selectVendorsWrapper, new List<QB1099Wizard.Model.QBSelect1099VendorEntity>());
            Module1.QBVendorCollectionCtorWithPItem(selectVendors, selectVendorsWrapper);
            Module1.AddSelectVendor(selectVendors, picked);
            Module1.AddNewQBVendor(viewModel, pickedWrapper);
            output.AppendLine($"select-vendor list: {Module1.GetSelectVendorCount(selectVendors)}, picked {Module1.QBVendor_Id_GET(picked)} {Out(Module1.QBVendor_Name_GET(picked))} 1099 {Module1.QBVendor_Is1099_GET(picked)} accounts {Out(Module1.QBVendor_Accounts_GET(picked))}, listed {Module1.ContainsSelectVendor(selectVendors, picked)}; wizard's select-vendor data: {QB1099Wizard.DataAccess.QB1099EntityFactory.QB1099SelectVendorEntityData.Entities.Count}");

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
            Module1.QB1099Account_Account_SET(account, In("Contract labor"));
            Module1.QB1099Account_AccountNumber_SET(account, In("6100"));
            Module1.QB1099Account_AccountType_SET(account, In("Expense"));
            Module1.QB1099Account_AccountTooltip_SET(account, In("Payments to subcontractors"));
            Module1.QB1099Account_AccountDisplayName_SET(account, In("6100 Contract labor"));
            var accounts1099 = New<QB1099AccountCollection>();
            var accounts1099Wrapper = Module1.ConstructHandle(New<QB1099AccountCollectionWrapper>());
            Module1.BSetModels(accounts1099Wrapper, new List<QB1099Wizard.Model.QBAccountEntity>());
            Module1.QB1099AccountCollectionCtorWithPItem(accounts1099, accounts1099Wrapper);
            Module1.Add1099Account(accounts1099, account);
            output.AppendLine($"1099 accounts: {Module1.Get1099AccountCount(accounts1099)}, listed {Module1.Contains1099Account(accounts1099, account)}; account {Module1.QB1099Account_Id_GET(account)}: {Out(Module1.QB1099Account_Account_GET(account))} | {Out(Module1.QB1099Account_AccountNumber_GET(account))} | {Out(Module1.QB1099Account_AccountType_GET(account))} | {Out(Module1.QB1099Account_AccountTooltip_GET(account))} | {Out(Module1.QB1099Account_AccountDisplayName_GET(account))}");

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
            Module1.Release1099AccountCollection(accounts1099);
            Module1.QBVendorCollectionDtor(selectVendors);
            Module1.QBVendorDtor(picked);
            Module1.QB1099VendorDtor(vendor);
            Module1.QB1099ThresholdDtor(threshold);
            Module1.QB1099AccountDtor(account);
            Module1.ReleaseModelEventWrapper(events);
            foreach (var block in new void*[] { viewModel, events, vendor, vendors, threshold, thresholds, account, accounts, accounts1099, picked, selectVendors })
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
            Module1.CalendarEventsRootInit((QBCalendarEventsRoot*)eventsWrapper);
            Module1.CalendarEventsRootAssign((QBCalendarEventsRoot*)eventsWrapper, new QBCalendarViewModelEvents());
            Link(events, eventsWrapper);
            output.AppendLine($"preferences set: upcoming {Module1.CalendarSetUpcomingRange(viewModel, 2)}, past due {Module1.CalendarSetPastDueRange(viewModel, 3)}, view {Module1.SetCalendarView(viewModel, 1, 0)}, days in week {Module1.SetDaysInWeek(viewModel, 5)} (8: {Module1.SetDaysInWeek(viewModel, 8)}), panel {Module1.SetPanelState(viewModel, 1, 0)}, filter {Module1.SetFilterSelected(viewModel, 4)}");
            output.AppendLine($"system date {args[0]} taken: {Module1.SetCalendarSystemDate(viewModel, In(args[0]))}");

            var txn = New<QBTransaction>();
            var txnWrapper = New<QBTransactionWrapper>();
            Module1.TransactionRootInit((TransactionRoot*)txnWrapper);
            Module1.TransactionRootAssign((TransactionRoot*)txnWrapper, new QBCalendar.Model.QBTransaction());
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
            Module1.mToDoEventsWrapper = New<ToDoViewModelEventsWrapper>();
            Module1.ToDoEventsRootInit((ToDoViewModelEventsRoot*)Module1.mToDoEventsWrapper);
            Module1.BCreateEventsHandler((ToDoViewModelEventsRoot*)Module1.mToDoEventsWrapper, new ToDoViewModelEvents());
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

        private static stlp_std.basic_string* StdString(string text)
        {
            var value = New<stlp_std.basic_string>();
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
