// The native half of the bridge: the host's C++ classes that Module1's functions take by pointer.
// Plain declarations; each is a distinct type. The host lays them out: slot 0 holds the wrapper,
// handle or collection pointer the functions read (see Module1); m_pHandle is read by name.

internal unsafe struct AccountListRoot { public void* m_pHandle; }
/// <summary>
/// AccountRoot holds only m_pHandle, so that field sits at offset 0 and the struct is one pointer
/// in size: 4 bytes in a 32-bit process, 8 in a 64-bit one.
/// </summary>
internal unsafe struct AccountRoot { public void* m_pHandle; }
/// <summary>
/// Code passes pointers to the empty structs but has nothing to read through them. C# gives an
/// empty struct a size of 1, so indexing or pointer arithmetic on one of these would step a single
/// byte, not the size of the host's object.
/// </summary>
internal struct AttachDialogViewModel { }
/// <summary>
/// The Wrapper, Handle and Wrappers variants are separate types. A pointer to one becomes a pointer
/// to another only through an explicit cast.
/// </summary>
internal struct AttachDialogViewModelEventWrapper { }
internal struct AttachDialogViewModelEventsHandle { }
internal struct AttachDialogViewModelEventsWrapper { }
internal struct AttachDialogWindow { }
internal struct ConvertCustomerCommandEventArgs { }
internal struct ConvertCustomerCommandEventArgsHandle { }
internal struct ConvertCustomerCommandEventArgsWrapper { }
internal struct ConvertedLeadItemWrapper { }
internal struct ConvertedLeadModel { }
internal struct ConvertedLeadModelHandle { }
internal struct DocCenterCommonState { }
internal struct DocCenterCommonStateHandle { }
internal struct DocCenterCommonStateWrapper { }
internal struct DocCenterViewModel { }
internal struct DocCenterViewModelEventWrapper { }
internal struct DocCenterViewModelEventsHandle { }
internal struct DocCenterViewModelEventsWrapper { }
internal struct DocCenterWindow { }
internal struct DocItem { }
internal struct DocItemCollection { }
internal struct DocItemCollectionWrapper { }
internal struct DocItemHandle { }
internal struct DocItemListHandle { }
internal struct DocItemWrapper { }
internal struct DocRecommendation { }
internal struct DocRecommendationHandle { }
internal struct DocRecommendationWrapper { }
internal struct IPNReconcileFormWindow { }
internal struct LeadCenterViewModel { }
internal struct LeadCenterViewModelEventWrapper { }
internal struct LeadCenterWindow { }
internal struct LeadItem { }
internal struct LeadItemCollection { }
internal struct LeadItemCollectionHandle { }
internal struct LeadItemCollectionWrapper { }
/// <summary>
/// Module1._leadItemCommandHandler is a pointer of this type.
/// </summary>
internal struct LeadItemCommandHandler { }
internal struct LeadItemHandle { }
internal struct LeadItemListHandle { }
internal struct LeadItemWrapper { }
internal struct LeadRepository { }
internal struct LeadRepositoryHandle { }
internal struct LeadViewModelEventsHandle { }
internal struct LeadViewModelEventsWrapper { }
internal struct MetaDataCommandEventHandlerHandle { }
internal struct MiniDocCenterViewModel { }
internal struct MiniDocCenterViewModelEventWrapper { }
internal struct MiniDocCenterViewModelEventsHandle { }
internal struct MiniDocCenterViewModelEventsWrapper { }
internal struct MiniDocCenterWindow { }
internal struct PaymentCenterViewModel { }
internal struct PaymentCenterViewModelEventWrapper { }
internal struct PaymentCenterViewModelReferenceClass { }
internal struct PaymentCenterWindow { }
internal struct PaymentItem { }
internal struct PaymentItemCollection { }
internal struct PaymentItemCollectionHandle { }
internal struct PaymentItemCollectionReferenceClass { }
internal struct PaymentItemCollectionWrapper { }
internal struct PaymentItemReferenceClass { }
internal struct PaymentItemWrapper { }
internal struct QB1099Account { }
/// <summary>
/// Pointers need unmanaged target types. Adding a reference-type field, such as a string, to any of
/// these structs would make pointers like QB1099AccountCollection* fail to compile.
/// </summary>
internal unsafe struct QB1099AccountCollection { public void* m_pHandle; }
internal struct QB1099AccountCollectionWrapper { }
internal struct QB1099AccountReferenceClass { }
internal struct QB1099AccountWrapper { }
/// <summary>
/// This event wrapper carries m_pHandle, unlike the empty QB1099ViewModelEventWrapper, so code that
/// reads a handle needs this type, not that one.
/// </summary>
internal unsafe struct QB1099ModelEventWrapper { public void* m_pHandle; }
internal struct QB1099Threshold { }
internal unsafe struct QB1099ThresholdCollection { public void* m_pHandle; }
internal struct QB1099ThresholdCollectionWrapper { }
internal struct QB1099ThresholdReferenceClass { }
internal struct QB1099ThresholdWrapper { }
internal struct QB1099Vendor { }
internal unsafe struct QB1099VendorCollection { public void* m_pHandle; }
internal struct QB1099VendorCollectionWrapper { }
internal struct QB1099VendorReferenceClass { }
internal struct QB1099VendorWrapper { }
internal struct QB1099ViewModel { }
internal struct QB1099ViewModelEventWrapper { }
internal struct QB1099WizardWindow { }
/// <summary>
/// The unsafe modifier is required only by the void* field; the empty structs need none.
/// </summary>
internal unsafe struct QBAccountCollection { public void* m_pHandle; }
internal struct QBCalendarEventsRoot { }
internal struct QBCalendarViewModel { }
internal struct QBCalendarViewModelEventWrapper { }
internal struct QBCalendarViewModelEventsWrapper { }
internal struct QBCalendarWindow { }
internal struct QBTransaction { }
internal struct QBTransactionWrapper { }
internal struct QBVendor { }
internal unsafe struct QBVendorCollection { public void* m_pHandle; }
internal struct QBVendorCollectionReferenceClass { }
internal struct QBVendorCollectionWrapper { }
internal struct QBVendorReferenceClass { }
internal struct QBVendorWrapper { }
internal struct QuickSetupTasksViewModel { }
internal struct QuickSetupWindow { }
internal unsafe struct SelectVendorListRoot { public void* m_pHandle; }
internal unsafe struct SelectVendorRoot { public void* m_pHandle; }
internal struct SetUpTasksEventsRoot { }
internal struct SetUpTasksStartWorkWindow { }
internal struct SetUpTasksViewModel { }
internal struct SetUpTasksViewModelEventWrapper { }
internal struct SetUpTasksWindow { }
internal struct StickyNoteEventsRoot { }
internal struct StickyNoteViewModel { }
internal struct StickyNoteViewModelEventWrapper { }
internal struct StickyNoteWindow { }
/// <summary>
/// StringHelper is empty like the others; Module1.StringToChar does its work through Marshal and
/// never uses this type.
/// </summary>
internal struct StringHelper { }
/// <summary>
/// ThresholdRoot and ThresholdListRoot share one layout but stay distinct, so a list pointer can't
/// be passed where a single item's pointer is expected without a cast.
/// </summary>
internal unsafe struct ThresholdListRoot { public void* m_pHandle; }
internal unsafe struct ThresholdRoot { public void* m_pHandle; }
internal struct ToDoCenterViewModel { }
internal struct ToDoCenterViewModelEventWrapper { }
internal struct ToDoCenterWindow { }
/// <summary>
/// Module1.pEventHandler is a pointer of this type.
/// </summary>
internal struct ToDoItemCommandHandler { }
internal struct ToDoModel { }
internal struct ToDoModelRoot { }
internal struct ToDoModelWrapper { }
internal struct ToDoQbEntity { }
internal struct ToDoQbEntityCollection { }
internal struct ToDoQbEntityCollectionWrapper { }
internal struct ToDoQbEntityRoot { }
internal struct ToDoQbEntityWrapper { }
internal struct ToDoViewModelEventsRoot { }
/// <summary>
/// Module1.mToDoEventsWrapper is a pointer of this type.
/// </summary>
internal struct ToDoViewModelEventsWrapper { }
internal struct TransactionRoot { }
internal unsafe struct VendorListRoot { public void* m_pHandle; }
internal unsafe struct VendorRoot { public void* m_pHandle; }
/// <summary>
/// A field declared before m_pHandle would move the handle off offset 0, and reads that expect it
/// at the start of the host object would then be wrong.
/// </summary>
internal unsafe struct ViewModelEventRoot { public void* m_pHandle; }
internal struct ViewModelEventsReferenceClass { }
internal struct ViewModelEventsSetUpTasksWrapper { }
internal struct ViewModelEventsStickyNoteWrapper { }
internal struct ViewModelEventsWrapper { }
/// <summary>
/// Only this entry breaks the alphabetical order; the order in which separate types are declared
/// changes nothing.
/// </summary>
internal struct PaymentCenterWrapper { }
