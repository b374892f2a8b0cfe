/*
 * Calls the Module1 bridge functions as native host code would, using raw unmanaged blocks that
 * the test allocates as the host's objects. A host object is a zeroed block of pointer slots. A
 * wrapper made by a Module1 constructor-style function is bound to a managed model or list, then
 * stored in the object's first slot, directly or through a setter, after which host-side calls
 * reach that managed object. Strings go in as UTF-16 copies that the test owns and come out as
 * native copies that the test frees. Effects are checked on the managed objects, on shared
 * singletons and repositories, and in the log file.
 */
extern alias Bridge;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using Xunit;
using AttachDialogViewModel = Bridge::AttachDialogViewModel;
using ConvertCustomerCommandEventArgs = Bridge::ConvertCustomerCommandEventArgs;
using ConvertCustomerCommandEventArgsHandle = Bridge::ConvertCustomerCommandEventArgsHandle;
using ConvertCustomerCommandEventArgsWrapper = Bridge::ConvertCustomerCommandEventArgsWrapper;
using ConvertedLeadItemWrapper = Bridge::ConvertedLeadItemWrapper;
using ConvertedLeadModel = Bridge::ConvertedLeadModel;
using ConvertedLeadModelHandle = Bridge::ConvertedLeadModelHandle;
using DocCenterCommonState = Bridge::DocCenterCommonState;
using DocItem = Bridge::DocItem;
using DocItemCollection = Bridge::DocItemCollection;
using DocItemCollectionWrapper = Bridge::DocItemCollectionWrapper;
using DocItemHandle = Bridge::DocItemHandle;
using DocItemListHandle = Bridge::DocItemListHandle;
using DocItemWrapper = Bridge::DocItemWrapper;
using DocRecommendation = Bridge::DocRecommendation;
using DocRecommendationHandle = Bridge::DocRecommendationHandle;
using DocRecommendationWrapper = Bridge::DocRecommendationWrapper;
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
using MiniDocCenterViewModelEventWrapper = Bridge::MiniDocCenterViewModelEventWrapper;
using Module1 = Bridge::Module1;
using PaymentCenterViewModel = Bridge::PaymentCenterViewModel;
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
using QB1099Vendor = Bridge::QB1099Vendor;
using QB1099VendorCollection = Bridge::QB1099VendorCollection;
using QB1099VendorCollectionWrapper = Bridge::QB1099VendorCollectionWrapper;
using QB1099VendorReferenceClass = Bridge::QB1099VendorReferenceClass;
using QB1099VendorWrapper = Bridge::QB1099VendorWrapper;
using QB1099ViewModelEvent = Bridge::QB1099ViewModelEvent;
using QBCalendarEventsRoot = Bridge::QBCalendarEventsRoot;
using QBCalendarViewModelEvents = Bridge::QBCalendarViewModelEvents;
using QBCalendarViewModelEventsWrapper = Bridge::QBCalendarViewModelEventsWrapper;
using QBTransaction = Bridge::QBTransaction;
using QBTransactionWrapper = Bridge::QBTransactionWrapper;
using QBVendor = Bridge::QBVendor;
using QBVendorCollection = Bridge::QBVendorCollection;
using QBVendorCollectionWrapper = Bridge::QBVendorCollectionWrapper;
using QBVendorReferenceClass = Bridge::QBVendorReferenceClass;
using QBVendorWrapper = Bridge::QBVendorWrapper;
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

namespace Tests
{
    /// <summary>007: Module1 called as the host calls it, with native objects the test allocates.</summary>
    [Collection("FeaturesBridge")]
    public unsafe class FeaturesInteropTests : IDisposable
    {
        /// <summary>
        /// A unique directory per test instance, holding that test's settings and log and deleted
        /// in Dispose.
        /// </summary>
        private readonly string _dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
        /// <summary>
        /// Every block the test owns: kept objects and input strings. Blocks made with keep false
        /// are left out, because a bridge delete or release function is left to free them.
        /// </summary>
        private readonly List<IntPtr> _blocks = new List<IntPtr>();

        public FeaturesInteropTests()
        {
            // Points the process-wide settings and log paths at this test's directory; the shared
            // collection keeps other tests from changing them meanwhile.
            Environment.SetEnvironmentVariable("FEATURESBRIDGE_SETTINGS", Path.Combine(_dir, "FeaturesBridge.settings"));
            Environment.SetEnvironmentVariable("FEATURESBRIDGE_LOG", Path.Combine(_dir, "FeaturesBridge.log"));
        }

        public void Dispose()
        {
            // Frees only the blocks the test kept, so nothing handed to the bridge is freed twice.
            _blocks.ForEach(Marshal.FreeHGlobal);
            Directory.Delete(_dir, true);
        }

        /// <summary>
        /// The log file exists only once something has been logged, so an empty string stands for
        /// no entries.
        /// </summary>
        private string Log => File.Exists(Environment.GetEnvironmentVariable("FEATURESBRIDGE_LOG")) ? File.ReadAllText(Environment.GetEnvironmentVariable("FEATURESBRIDGE_LOG")) : "";

        /// <summary>A zeroed native object of the host, freed with the test (unless the bridge deletes it).</summary>
        private T* New<T>(bool keep = true) where T : unmanaged
        {
            // Four pointer-sized slots, all set to zero so every handle field starts null; the
            // tests write to slots 0 and 1.
            var block = Marshal.AllocHGlobal(4 * IntPtr.Size);
            for (var i = 0; i < 4; i++)
                Marshal.WriteIntPtr(block, i * IntPtr.Size, IntPtr.Zero);
            // With keep false the block is not recorded, because it becomes a wrapper that the
            // bridge's matching delete, dispose or release call frees.
            if (keep)
                _blocks.Add(block);
            return (T*)block;
        }

        private char* In(string text)
        {
            // A UTF-16 copy recorded for Dispose: the test keeps ownership of every string it
            // passes in.
            var p = Marshal.StringToHGlobalUni(text);
            _blocks.Add(p);
            return (char*)p;
        }

        private static string Out(char* text)
        {
            // Getters hand back a native string that the caller owns; it is copied into a managed
            // string and freed at once, so Out must be called exactly once for each returned
            // pointer.
            var value = new string(text);
            Marshal.FreeHGlobal((IntPtr)text);
            return value;
        }

        /// <summary>
        /// The bridge makes the collection's wrapper from an untracked block; with a list it binds
        /// that list, and with null the wrapper holds none, as EmptyHandles needs. keep false is
        /// for a collection that another host object owns.
        /// </summary>
        private DocItemCollection* DocItems(IList<DocCenterUI.ViewModel.DocItem> list, bool keep = true)
        {
            var items = New<DocItemCollection>(keep);
            var wrapper = Module1.DocItemCollectionWrapper(New<DocItemCollectionWrapper>(false));
            if (list != null)
                Module1.SetManagedList((DocItemListHandle*)wrapper, list);
            *(IntPtr*)items = (IntPtr)wrapper;
            return items;
        }

        /// <summary>
        /// The item's wrapper is bound to a new managed DocItem with that name, then stored in the
        /// host item through set_DocItemWrapper.
        /// </summary>
        private DocItem* DocItem(string name)
        {
            var item = New<DocItem>();
            var wrapper = Module1.AllocDocItemHandle(New<DocItemHandle>(false));
            Module1.SetDocItem(wrapper, new DocCenterUI.ViewModel.DocItem { Name = name });
            Module1.set_DocItemWrapper(item, (DocItemWrapper*)wrapper);
            return item;
        }

        [Fact]
        public void DocCenterItemsRecommendationAndHelpId()
        {
            var list = new List<DocCenterUI.ViewModel.DocItem>();
            var items = DocItems(list);
            var item = DocItem("a.pdf");
            // The ID is set on the host item before Add; Add puts the very managed object behind
            // the item's wrapper into the list (Assert.Same), and the 77 has reached it as a long.
            Module1.set_EntityIdent(item, 77);
            Module1.Add(items, item);
            Assert.Same(list[0], Module1.GetDocItem((DocItemHandle*)Module1.get_DocItemWrapper(item)));
            Assert.Equal(77L, list[0].EntityIdent);
            Assert.Equal("a.pdf", Out(Module1.get_Name(item)));

            var recommendation = New<DocRecommendation>();
            var wrapper = Module1.getDocRecommendation(New<DocRecommendationWrapper>(false));
            Module1.fromDocRecommendation((DocRecommendationHandle*)wrapper, new DocCenterUI.ViewModel.DocRecommendation());
            Module1.set_RecommendationWrapper(recommendation, wrapper);
            var state = New<DocCenterCommonState>();
            ((IntPtr*)state)[1] = (IntPtr)recommendation;
            // getDocRecommendation(state) reads the recommendation from the state's second slot,
            // where the test placed it, so setting the title through it reaches the wrapper that
            // get_RTitle reads.
            Module1.set_RTitle(Module1.getDocRecommendation(state), In("Scan receipts"));
            Assert.Equal("Scan receipts", Out(Module1.get_RTitle(recommendation)));

            // The help ID message writes its text into the buffer passed as the fourth argument;
            // only the first 9 characters are compared, so no terminator is checked.
            var buffer = stackalloc char[16];
            var handled = false;
            Module1.WinMssageHookDocCenter(IntPtr.Zero, Module1.GetDocWindowsHapIdMessage(), IntPtr.Zero, (IntPtr)buffer, ref handled);
            Assert.Equal("DocCenter", new string(buffer, 0, 9));
            // Message number 2 runs the close cleanup that the log records as
            // DocFormClosedCleanUp.
            Module1.WinMssageHookDocCenter(IntPtr.Zero, 2, IntPtr.Zero, IntPtr.Zero, ref handled);
            Assert.Contains("DocFormClosedCleanUp", Log);
            // The item's wrapper is released by its own call, apart from the collection it was
            // added to.
            Module1.Dispose(items, 0);
            Module1.DisposeDocItemWrapper(item);
            Module1.DisposeRecommendationWrapper(recommendation);
        }

        [Fact]
        public void MiniDocCenterItemsAndRelease()
        {
            var list = new List<DocCenterUI.ViewModel.DocItem>();
            // The view model's first slot holds the collection, made with keep false so that
            // deleteMiniDocCenterViewModel is left to release it.
            var viewModel = New<MiniDocCenterViewModel>();
            *(IntPtr*)viewModel = (IntPtr)DocItems(list, false);
            var item = DocItem("b.pdf");
            // getDocItemCollection reads that slot, so Add appends to the list bound above.
            Module1.Add(Module1.getDocItemCollection(viewModel), item);
            Assert.Equal("b.pdf", list[0].Name);
            Module1.deleteMiniDocCenterViewModel(viewModel);

            // The events wrapper is stored in the first slot, and
            // deleteMiniDocCenterViewModelEventWrapper releases it.
            var events = New<MiniDocCenterViewModelEventWrapper>();
            var eventsWrapper = Module1.createMiniDocCenterViewModelEventsHandle(New<MiniDocCenterViewModelEventsHandle>(false));
            Module1.fromMiniDocCenterViewModelEvents(eventsWrapper, new MiniDocCenterViewModelEvents());
            *(IntPtr*)events = (IntPtr)eventsWrapper;
            Module1.deleteMiniDocCenterViewModelEventWrapper(events);
            Module1.DisposeDocItemWrapper(item);
        }

        [Fact]
        public void LeadCenterCollectionAndConvertedLead()
        {
            var lead = New<LeadItem>();
            var leadWrapper = Module1.createLeadItemHandle(New<LeadItemHandle>(false));
            Module1.fromLeadItem(leadWrapper, new LeadCenter.ViewModel.LeadItem { RecNum = 5, IsConverted = true });
            // getLeadItem binds the wrapper to the host lead, so adding that lead adds the managed
            // item with RecNum 5.
            Module1.getLeadItem(lead, (LeadItemWrapper*)leadWrapper);
            var items = New<LeadItemCollection>();
            var itemsWrapper = Module1.LeadItemCollectionWrapper(New<LeadItemCollectionWrapper>(false));
            var list = new List<LeadCenter.ViewModel.LeadItem>();
            Module1.fromLeadItemCollection((LeadItemCollectionHandle*)itemsWrapper, list);
            // set_LeadItems stores the collection's wrapper in the host collection; the count is
            // read through the host side and matches the list.
            Module1.set_LeadItems(items, itemsWrapper);
            Module1.addLeadItem(items, lead);
            Assert.Equal(5, list[0].RecNum);
            Assert.Equal(1, Module1.getLeadItemCount(items));

            var converted = New<ConvertedLeadModel>();
            var convertedWrapper = Module1.createConvertedLeadModelHandle(New<ConvertedLeadModelHandle>(false));
            Module1.fromConvertedLeadModel(convertedWrapper, new LeadCenter.Model.ConvertedLeadModel { Name = "Ann", City = "Reno", Email = "ann@x.com", Notes = "VIP" });
            // Each getter below returns a fresh native copy of a field of the bound model, which
            // Out frees.
            Module1.getConvertedLeadModel(converted, (ConvertedLeadItemWrapper*)convertedWrapper);
            Assert.Equal("Ann", Out(Module1.getName(converted)));
            Assert.Equal("Reno", Out(Module1.getCity(converted)));
            Assert.Equal("ann@x.com", Out(Module1.getEmail(converted)));
            Assert.Equal("VIP", Out(Module1.getNotes(converted)));
            var command = New<ConvertCustomerCommandEventArgs>();
            var commandWrapper = Module1.createConvertCustomerCommandEventArgsHandle(New<ConvertCustomerCommandEventArgsHandle>(false));
            var commandArgs = new LeadCenter.Commands.ConvertCustomerCommandEventArgs();
            Module1.fromConvertCustomerCommandEventArgs(commandWrapper, commandArgs);
            Module1.getConvertCustomerCommandEventArgs(command, (ConvertCustomerCommandEventArgsWrapper*)commandWrapper);
            // The error type set through the host object reaches the managed args object.
            Module1.setErrorType(command, 3);
            Assert.Equal(3, commandArgs.ErrorType);

            // The repository's first slot points at the items collection, so getMyLeadCollection
            // returns it and changes reach the same list.
            var repository = New<LeadRepository>();
            *(IntPtr*)repository = (IntPtr)items;
            var leads = Module1.getMyLeadCollection(repository);
            Module1.removeLeadItem(leads, lead);
            Assert.Empty(list);
            // The same lead is added twice and RemoveAt(1) drops one copy, so duplicates are
            // allowed and removal is by index.
            Module1.addLeadItem(leads, lead);
            Module1.addLeadItem(leads, lead);
            Module1.removeLeadItemAt(leads, 1);
            Assert.Single(list);
            Module1.clearLeadItems(leads);
            Assert.Empty(list);

            var handled = false;
            // With the state set, message 2 saves the report state and then releases the lock, in
            // that order, and clears the flag.
            Module1.SetLeadCenterState(true);
            Module1.HandleCopyData(IntPtr.Zero, 2, IntPtr.Zero, IntPtr.Zero, ref handled);
            Assert.False(Module1.GetLeadCenterState());
            Assert.Contains("SaveLeadRPTState\nReleaseLock", Log);
            Module1.deleteLeadItemCollection(items);
            Module1.deleteLeadItem(lead);
            Module1.deleteConvertedLeadModel(converted);
            Module1.deleteConvertCustomerCommandEventArgs(command);
        }

        [Fact]
        public void PaymentCenterSettingsAndItems()
        {
            var viewModel = New<PaymentCenterViewModel>();
            // The values land on the managed singleton: the second argument becomes the overdue
            // subject and the first is read back as EmailFrom.
            Module1.setReminderEmails(viewModel, In("ar@x.com"), In("Late"), In("Pay now"), In("Soon"), In("Due soon"));
            Assert.Equal("Late", PaymentCenter.ViewModel.PaymentCenterViewModel.Instance.OverdueEmailSubject);
            Assert.Equal("ar@x.com", Out(Module1.PaymentCenter_EmailFrom_GET(viewModel)));

            var item = New<PaymentItem>();
            var wrapper = Module1.PaymentItemReferenceClassCtorWorker(New<PaymentItemReferenceClass>(false));
            Module1.PaymentItemReferenceClassSetReferenceWorker(wrapper, new PaymentCenter.ViewModel.PaymentItem());
            Module1.PaymentItemCtorWithPItem(item, (PaymentItemWrapper*)wrapper);
            Module1.PaymentItem_Name_SET(item, In("Bo"));
            Module1.PaymentItem_Title_SET(item, In("Overdue"));
            Module1.PaymentItem_Phone_SET(item, In("555-0100"));
            Module1.PaymentItem_CustRecNum_SET(item, 42);
            Assert.Equal("Overdue", Out(Module1.PaymentItem_Title_GET(item)));
            Assert.Equal(42, Module1.PaymentItem_CustRecNum_GET(item));
            // The text message argument joins the customer record number and the phone with a
            // semicolon: 42 and 555-0100 give "42;555-0100".
            Assert.Equal("42;555-0100", Out(Module1.PaymentItem_GetQBCommandSendTextMessageArgStr(item)));
            // Adds one invoice item with record number "9"; the lookup by record number matches
            // that string, so "9" is found and "8" is not.
            Module1.PaymentItem_AddInvoiceItem(item, In("9"), In("Invoice"), In(""), In(""), In(""), In(""), In(""));
            var list = new List<PaymentCenter.ViewModel.PaymentItem>();
            var items = New<PaymentItemCollection>();
            var itemsWrapper = Module1.getPaymentItemCollectionWrapper(New<PaymentItemCollectionWrapper>(false));
            Module1.PaymentItemCollectionReferenceClassSetReferenceWorker((PaymentItemCollectionReferenceClass*)itemsWrapper, list);
            Module1.set_PaymentItems(items, itemsWrapper);
            Module1.PaymentItemCollectionAdd(items, item);
            Assert.Equal("Bo", list[0].Name);
            Assert.True(Module1.PaymentItem_DoesContainInvoiceItemByRecNum(item, In("9")));
            Assert.False(Module1.PaymentItem_DoesContainInvoiceItemByRecNum(item, In("8")));
            // With the item in the list twice, Remove drops one occurrence, and RemoveAt(0) then
            // empties the list.
            Module1.PaymentItemCollectionAdd(items, item);
            Module1.PaymentItemCollectionRemove(items, item);
            Assert.Single(list);
            Module1.PaymentItemCollectionRemoveAt(items, 0);
            Assert.Empty(list);
            // The events reference is made in place in an untracked block, and
            // ViewModelEventsWrapperDeleteWorker releases it.
            var events = New<ViewModelEventsReferenceClass>(false);
            Module1.ViewModelEventsReferenceClassCtorWorker(events);
            Module1.ViewModelEventsReferenceClassSetReferenceWorker(events, new ViewModelEvents());
            // A refresh raises OnLoadData on the bound events object, which the log records.
            Module1.doPaymentViewRefresh(viewModel);
            Assert.Contains("event ViewModelEvents.OnLoadData", Log);
            Module1.ViewModelEventsWrapperDeleteWorker((ViewModelEventsWrapper*)events, 1);
            Module1.PaymentItemCollectionDtor(items);
            Module1.PaymentItemDtor(item);
        }

        [Fact]
        public void Wizard1099CollectionsAndNotifications()
        {
            var vendor = New<QB1099Vendor>();
            var vendorWrapper = Module1.QB1099VendorReferenceClassCtorWorker(New<QB1099VendorReferenceClass>(false));
            Module1.QB1099VendorReferenceClassSetReferenceWorker(vendorWrapper, new QB1099Wizard.Model.QBVendorEntity());
            Module1.QB1099VendorCtorWithPItem(vendor, (QB1099VendorWrapper*)vendorWrapper);
            // The ID set through the host vendor reaches the managed entity, which AddVendor1099
            // then places in the bound list (ID 61).
            Module1.QB1099Vendor_Id_SET(vendor, 61);
            var list = new List<QB1099Wizard.Model.QBVendorEntity>();
            var vendors = New<QB1099VendorCollection>();
            var vendorsWrapper = Module1.ConstructHandle(New<QB1099VendorCollectionWrapper>(false));
            Module1.BSetModels(vendorsWrapper, list);
            Module1.QB1099VendorCollectionCtorWithPItem(vendors, vendorsWrapper);
            Module1.AddVendor1099(vendors, vendor);
            Assert.Equal(61, list[0].ID);
            Assert.True(Module1.ContainsVendor1099(vendors, vendor));
            Module1.QB1099Vendor_TaxID_SET(vendor, In("12-3456789"));
            Assert.Equal("12-3456789", Out(Module1.QB1099Vendor_TaxID_GET(vendor)));

            // The root that receives the wizard's commands is bound to a QB1099ViewModelEvent; the
            // functions below take a null host object.
            var root = Module1.InitViewModelEventRoot(New<ViewModelEventRoot>());
            Module1.SetViewModelEventTarget(root, new QB1099ViewModelEvent());
            var data = QB1099Wizard.DataAccess.QB1099EntityFactory.QB1099VendorEntityData.Entities;
            // Adding the vendor puts its entity into the factory's shared entity list, and
            // deleting by ID 61 takes it out; the log must show the vendor update and account load
            // commands raised.
            Module1.AddNewVendor(null, (QB1099VendorWrapper*)vendorWrapper);
            Assert.Contains(list[0], data);
            Module1.DeleteVendor(null, 61);
            Assert.DoesNotContain(list[0], data);
            Module1.Reload1099Accounts(null);
            Assert.Contains("event QB1099ViewModelEvent.OnVendorUpdateCommandExecute", Log);
            Assert.Contains("event QB1099ViewModelEvent.OnAccountLoadCommandExecute", Log);
            // The event root, the collection and the vendor each have their own release call.
            Module1.FreeViewModelEventRoot(root);
            Module1.ReleaseVendor1099Collection(vendors);
            Module1.QB1099VendorDtor(vendor);
        }

        [Fact]
        public void Wizard1099SelectVendorAndAccountCollection()
        {
            var picked = New<QBVendor>();
            var pickedWrapper = Module1.QBVendorReferenceClassCtorWorker(New<QBVendorReferenceClass>(false));
            Module1.QBVendorReferenceClassSetReferenceWorker(pickedWrapper, new QB1099Wizard.Model.QBSelect1099VendorEntity());
            Module1.QBVendorCtorWithPItem(picked, (QBVendorWrapper*)pickedWrapper);
            Module1.QBVendor_Name_SET(picked, In("Kim"));
            var selectVendors = New<QBVendorCollection>();
            var selectVendorsWrapper = Module1.ConstructHandle(New<QBVendorCollectionWrapper>(false));
            Module1.BSetModels(selectVendorsWrapper, new List<QB1099Wizard.Model.QBSelect1099VendorEntity>());
            Module1.QBVendorCollectionCtorWithPItem(selectVendors, selectVendorsWrapper);
            Module1.AddSelectVendor(selectVendors, picked);
            Assert.Equal(1, Module1.GetSelectVendorCount(selectVendors));
            Assert.Equal("Kim", Out(Module1.QBVendor_Name_GET(picked)));

            var account = New<QB1099Account>();
            var accountWrapper = Module1.QB1099AccountReferenceClassCtorWorker(New<QB1099AccountReferenceClass>(false));
            // The entity's Id (80) is set before wrapping and is read back through the host getter
            // after the account is added.
            Module1.QB1099AccountReferenceClassSetReferenceWorker(accountWrapper, new QB1099Wizard.Model.QBAccountEntity { Id = 80 });
            Module1.QB1099AccountCtorWithPItem(account, (QB1099AccountWrapper*)accountWrapper);
            Module1.QB1099Account_Account_SET(account, In("Rent"));
            var accounts = New<QB1099AccountCollection>();
            var accountsWrapper = Module1.ConstructHandle(New<QB1099AccountCollectionWrapper>(false));
            Module1.BSetModels(accountsWrapper, new List<QB1099Wizard.Model.QBAccountEntity>());
            Module1.QB1099AccountCollectionCtorWithPItem(accounts, accountsWrapper);
            Module1.Add1099Account(accounts, account);
            Assert.Equal(80, Module1.QB1099Account_Id_GET(account));
            Assert.Equal("Rent", Out(Module1.QB1099Account_Account_GET(account)));
            // Collections are released before the items they hold, each by its own call.
            Module1.QBVendorCollectionDtor(selectVendors);
            Module1.QBVendorDtor(picked);
            Module1.Release1099AccountCollection(accounts);
            Module1.QB1099AccountDtor(account);
        }

        [Fact]
        public void CalendarPreferencesTransactionsAndDataRequest()
        {
            var events = New<QBCalendarViewModelEventsWrapper>();
            // The events block is set up in place as a root and bound to a managed events object;
            // the functions below take a null host object.
            Module1.CalendarEventsRootInit((QBCalendarEventsRoot*)events);
            Module1.CalendarEventsRootAssign((QBCalendarEventsRoot*)events, new QBCalendarViewModelEvents());
            // Setting the system date asks for the data of the whole month containing it; the log
            // shows the range from its first to its last day.
            Assert.True(Module1.SetCalendarSystemDate(null, In("2026-02-10")));
            Assert.Contains("OnLoadCalendarData 2026-02-01..2026-02-28", Log);

            var txn = New<QBTransaction>();
            // Before TransactionInit the constructed flag reads back as the string "FALSE".
            Assert.Equal("FALSE", Out(Module1.TransactionGetObjectConstructed(txn)));
            var wrapper = New<QBTransactionWrapper>(false);
            // The transaction wrapper is made in place in an untracked block and bound to a
            // managed transaction; TransactionRelease is left to free it.
            Module1.TransactionRootInit((TransactionRoot*)wrapper);
            Module1.TransactionRootAssign((TransactionRoot*)wrapper, new QBCalendar.Model.QBTransaction());
            Module1.TransactionInit(txn, wrapper);
            Module1.TransactionSetUniqueID(txn, In("T1"));
            Assert.True(Module1.AddEnteredTransaction(null, txn));

            Module1.SetCalendarView(null, 2, 0);
            Module1.SetPanelState(null, -1, 1);
            var handled = false;
            // Message 2 saves the calendar state; the logged "2 1" matches the view set and the
            // panel call's last argument.
            Module1.CalendarWndProc(IntPtr.Zero, 2, IntPtr.Zero, IntPtr.Zero, ref handled);
            Assert.Contains("SaveQBCalendarState 2 1", Log);
            Module1.TransactionRelease(txn);
            Module1.CalendarEventsRootFree((QBCalendarEventsRoot*)events);
        }

        [Fact]
        public void ToDoEntityNameNotificationsAndNewToDo()
        {
            var entity = New<ToDoQbEntity>();
            var entityWrapper = Module1.BConstructHandle(New<ToDoQbEntityWrapper>(false));
            Module1.BSetModel(entityWrapper, new ToDoCenter.Model.QbEntity { IsConverted = true });
            Module1.BSetModelWrapper(entity, entityWrapper);
            Module1.BSetQbEntityId(entity, 404);
            // The entity is converted, so its display name gets the "Converted Lead - " prefix;
            // the returned string belongs to the caller.
            Module1.BSetQbEntityName(entity, In("Zed"));
            Module1.ToDoAddEntityType2(null, entityWrapper);
            var name = Module1.BGetEntityDisplayName(404);
            Assert.Equal("Converted Lead - Zed", new string(name));
            Marshal.FreeHGlobal((IntPtr)name);
            Module1.ToDoDeleteEntityType2(null, entityWrapper);
            // Once the entity is deleted, a lookup by its ID returns null.
            Assert.True(Module1.BGetEntityDisplayName(404) == null);

            var toDos = ToDoCenter.Model.ToDoRepository.Instance.ToDos;
            // The events wrapper sits in a static field of Module1, shared by the whole process.
            Module1.mToDoEventsWrapper = New<ToDoViewModelEventsWrapper>(false);
            Module1.ToDoEventsRootInit((ToDoViewModelEventsRoot*)Module1.mToDoEventsWrapper);
            Module1.BCreateEventsHandler((ToDoViewModelEventsRoot*)Module1.mToDoEventsWrapper, new ToDoViewModelEvents());
            Module1.ToDoCompanyFileOpened(null, In("a.qbw"));
            // Releasing twice is tolerated; after a release, opening a file no longer raises
            // OnLoadQBInformation, so two opens leave a single such line in the log.
            Module1.ToDoReleaseEvents();
            Module1.ToDoReleaseEvents();
            Module1.ToDoCompanyFileOpened(null, In("a.qbw"));
            Assert.Single(Log.Split('\n'), l => l.StartsWith("event ToDoViewModelEvents.OnLoadQBInformation"));
            var toDo = New<ToDoModel>();
            var toDoWrapper = Module1.BConstructHandle(New<ToDoModelWrapper>(false));
            Module1.BSetModel(toDoWrapper, new ToDoCenter.Model.ToDoModel());
            Module1.BSetModelWrapper(toDo, toDoWrapper);
            Module1.BSetToDoId(toDo, 900);
            // With these two flags, the notification gives the to-do with ID 900 in the shared
            // repository the Hide status; the flagged notification then removes it.
            Module1.BSetToDoStatus(toDo, false, true);
            Module1.ToDoNotifyModel(null, toDoWrapper);
            Assert.Equal((int)ToDoCenter.Model.ToDoStatusCode.Hide, toDos.Find(t => t.Id == 900).Status.ID);
            Module1.ToDoNotifyModelFlagged(null, toDoWrapper);
            Assert.DoesNotContain(toDos, t => t.Id == 900);
            Assert.True(Module1.BCreateToDo(1, 1, In("Call"), In("2026-12-24"), null));
            Assert.Contains(toDos, t => t.ToDoDetails == "Call");
            Module1.ToDoCompanyFileClosed(null);
            Module1.BFinalizeModelWrapper(toDo);
            Module1.BFinalizeModelWrapper(entity);
        }

        [Fact]
        public void SetUpAndStickyNoteValues()
        {
            // Builds a host std string whose start pointer is an ANSI copy of the text; both the
            // string block and the copy are recorded for Dispose, and the other slots stay zero.
            stlp_std.basic_string* Std(string text)
            {
                var value = New<stlp_std.basic_string>();
                value->_M_start = (sbyte*)Marshal.StringToHGlobalAnsi(text);
                _blocks.Add((IntPtr)value->_M_start);
                return value;
            }
            var options = SetUp.ViewModel.QuickSetupViewModel.Instance;
            // The options land on the QuickSetupViewModel singleton, and the warning flag follows
            // the last argument of the latest call.
            Module1.QuickSetupSetOptions(null, Std("PRO"), Std("pro"), Std("/company"), Std("US"), true);
            Assert.Equal("PRO pro /company US", string.Join(" ", options.SKU, options.flavor, options.defaultFilePath, options.defaultCountry));
            Assert.True(Module1.QuickSetupGetShowWarning(null));
            Module1.QuickSetupSetOptions(null, Std("PRO"), Std("pro"), Std("/company"), Std("US"), false);
            Assert.False(Module1.QuickSetupGetShowWarning(null));

            // The four values arrive as start X, start Y, width and height on the sticky note
            // singleton.
            Module1.StickyNoteSetBounds(null, 1, 2, 3, 4);
            var note = QBStickyNotes.ViewModel.StickyNoteViewModel.Instance;
            Assert.Equal("1 2 3 4", string.Join(" ", note.StartX, note.StartY, note.SWidth, note.SHeight));
        }

        [Fact]
        public void ReleasingTwice()
        {
            var vendors = New<QB1099VendorCollection>();
            vendors->m_pHandle = Module1.ConstructHandle(New<QB1099VendorCollectionWrapper>(false));
            Module1.ReleaseVendor1099Collection(vendors);
            // The first release nulls the collection's handle field, so the second does nothing.
            Module1.ReleaseVendor1099Collection(vendors);
            Assert.True(vendors->m_pHandle == null);

            var events = New<QB1099ModelEventWrapper>();
            // A root set up in place and bound to an events object becomes the handle; releasing
            // twice works as with the collection above.
            events->m_pHandle = Module1.SetViewModelEventTarget(Module1.InitViewModelEventRoot(New<ViewModelEventRoot>(false)), new QB1099ViewModelEvent());
            Module1.ReleaseModelEventWrapper(events);
            Module1.ReleaseModelEventWrapper(events);
            Assert.True(events->m_pHandle == null);
        }

        [Fact]
        public void RemovingOutOfRange()
        {
            var list = new List<DocCenterUI.ViewModel.DocItem> { new DocCenterUI.ViewModel.DocItem() };
            var items = DocItems(list);
            // Indexes 1 and -1 are outside a one-item list and are ignored rather than thrown on.
            Module1.RemoveAt(items, 1);
            Module1.RemoveAt(items, -1);
            Assert.Single(list);
            Module1.RemoveAt(items, 0);
            Assert.Empty(list);
            Module1.Dispose(items, 0);
        }

        [Fact]
        public void EmptyHandles()
        {
            // A collection whose wrapper has no list disposes without error.
            var items = DocItems(null);
            Module1.Dispose(items, 0);
            // Releasing what holds no wrapper or collection is skipped.
            Module1.DisposeDocItemWrapper(New<DocItem>());
            Module1.DisposeAttachItemsVector(New<AttachDialogViewModel>());
            Module1.ReleaseModelEventWrapper(New<QB1099ModelEventWrapper>());
        }
    }
}
