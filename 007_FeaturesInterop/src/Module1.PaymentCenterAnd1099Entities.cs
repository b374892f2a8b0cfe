/*
 * Bridges native code to the managed Payment Center view model and the 1099 wizard entities
 * through flat static functions that take raw pointers to native structs. The native structs
 * handled here keep one pointer-sized value in their first slot: a GCHandle, a pointer to a
 * wrapper whose own first slot holds the GCHandle, or, for the window, an HWND. Accessors follow
 * that chain, cast the handle's Target to the managed type, copy inbound strings with new
 * String(char*) and hand outbound strings back through StringToChar. Reference classes need a
 * fixed order: a CtorWorker allocates the handle, a SetReferenceWorker points it at the managed
 * object, accessors run, and a CleanupDestructor frees the handle and zeroes the slot. Dtor
 * functions start teardown from the native side through DeleteWorker, which runs that cleanup and,
 * when bit 0x1 of its flags is set, also deletes the wrapper, while the window procedure and the
 * running flag share the static members _isPcRunning and _windowMessageID.
 */
using System;
using System.Runtime.InteropServices;
using PaymentCenter.ViewModel;
using System.Collections.Generic;
using System.Windows.Interop;
using System.Runtime.CompilerServices;
using System.Security;
using System.Diagnostics;
using System.Windows.Forms;
using static PaymentCenterWrapper;
using static PaymentItemWrapper;
using static PaymentItemCollectionWrapper;
using static QBVendorWrapper;
using static QBVendorCollectionWrapper;
using static QB1099VendorWrapper;
using static QB1099VendorCollectionWrapper;
using static QB1099ThresholdWrapper;
using static QB1099AccountWrapper;
using static QB1099ThresholdCollectionWrapper;
using static QB1099AccountCollectionWrapper;
using QB1099Wizard.Model;

/// <summary>
/// Module1 is a class that helps in the development of C++ code to native code to support the QB Features Models and ViewModels that are defined in C#
/// </summary>
internal partial class Module1
{
    #region Class Members for PaymentCenterViewModel.EmailFrom attribute
    /// <summary>
    /// Ignores ___instance and reads the shared PaymentCenterViewModel.Instance singleton, so every
    /// native caller sees the same EmailFrom; the same holds for the six other e-mail getters
    /// below.
    /// </summary>
    internal static unsafe char* PaymentCenter_EmailFrom_GET(PaymentCenterViewModel* ___instance)
    {
        // The returned buffer comes from StringToChar, and the native caller owns it from here
        // on.
        return StringToChar(PaymentCenter.ViewModel.PaymentCenterViewModel.Instance.EmailFrom);
    }
    #endregion

    #region Class Members for PaymentCenterViewModel.EmailCc attribute
    internal static unsafe char* PaymentCenter_EmailCc_GET(PaymentCenterViewModel* ___instance)
    {
        // As with EmailFrom, the pointer argument is never read; the value is taken from the
        // singleton at the moment of the call, so a change in the view model shows up on the next
        // call.
        return StringToChar(PaymentCenter.ViewModel.PaymentCenterViewModel.Instance.EmailCc);
    }
    #endregion

    #region Class Members for PaymentCenterViewModel.EmailBcc attribute
    internal static unsafe char* PaymentCenter_EmailBcc_GET(PaymentCenterViewModel* ___instance)
    {
        return StringToChar(PaymentCenter.ViewModel.PaymentCenterViewModel.Instance.EmailBcc);
    }
    #endregion

    #region Class Members for PaymentCenterViewModel.OverdueEmailSubject attribute
    internal static unsafe char* PaymentCenter_OverdueEmailSubject_GET(PaymentCenterViewModel* ___instance)
    {
        // Subject and text are fetched by separate calls, so native code that needs both reads the
        // singleton twice and can get values from two different moments if the view model changes
        // in between.
        return StringToChar(PaymentCenter.ViewModel.PaymentCenterViewModel.Instance.OverdueEmailSubject);
    }
    #endregion

    #region Class Members for PaymentCenterViewModel.OverdueEmailText attribute
    internal static unsafe char* PaymentCenter_OverdueEmailText_GET(PaymentCenterViewModel* ___instance)
    {
        return StringToChar(PaymentCenter.ViewModel.PaymentCenterViewModel.Instance.OverdueEmailText);
    }
    #endregion

    #region Class Members for PaymentCenterViewModel.AlmostOverdueEmailSubject attribute
    internal static unsafe char* PaymentCenter_AlmostOverdueEmailSubject_GET(PaymentCenterViewModel* ___instance)
    {
        return StringToChar(PaymentCenter.ViewModel.PaymentCenterViewModel.Instance.AlmostOverdueEmailSubject);
    }
    #endregion

    #region Class Members for PaymentCenterViewModel.AlmostOverdueEmailText attribute
    internal static unsafe char* PaymentCenter_AlmostOverdueEmailText_GET(PaymentCenterViewModel* ___instance)
    {
        return StringToChar(PaymentCenter.ViewModel.PaymentCenterViewModel.Instance.AlmostOverdueEmailText);
    }
    #endregion

    /// <summary>
    /// Native-side teardown entry for the events wrapper: the first slot of pItem is read as the
    /// wrapper pointer, and a null slot makes the call do nothing. Passing 1 to the delete worker
    /// means the wrapper is both released and deleted.
    /// </summary>
    internal static unsafe void ViewModelEventsDtor(PaymentCenterViewModelEventWrapper* pItem)
    {
        ViewModelEventsWrapper* pNative = *(ViewModelEventsWrapper**)pItem;
        if (null != pNative) ViewModelEventsWrapperDeleteWorker(pNative, 1);
    }

    /// <summary>
    /// Runs the handle release first and the delete second. Bit 0x1 of flags selects the delete:
    /// flags 1 frees the wrapper memory, flags 0 leaves it allocated. The pointer is returned
    /// either way, so after flags 1 it must not be dereferenced.
    /// </summary>
    internal static unsafe void* ViewModelEventsWrapperDeleteWorker(ViewModelEventsWrapper* _this, uint flags)
    {
        // This has to come before delete because it reads the handle out of the wrapper's first
        // slot, which is freed memory once delete has run.
        ViewModelEventsWrapperCleanupDestructor(_this);

        // Call the destructor if the standard delete is used
        if ((flags & 0x1/*DELETE_EH.DELETE_NOT_ARRAY*/) != 0)
            delete((void*)_this);

        return (void*)_this;
    }

    /// <summary>
    /// The wrapper and its reference class share the same address. Its first slot is the GCHandle
    /// slot, which is why a plain pointer cast is enough here.
    /// </summary>
    internal static unsafe void ViewModelEventsWrapperCleanupDestructor(ViewModelEventsWrapper* _this)
    {
        ViewModelEventsReferenceClassCleanupDestructor((ViewModelEventsReferenceClass*)_this);
    }

    /// <summary>
    /// Step one of the two-step binding. A GCHandle with a null target is allocated and its value
    /// is stored in the first slot of the native object. The SetReference worker fills in the target
    /// later. Until then, every getter that reads through this handle sees null.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe ViewModelEventsReferenceClass* ViewModelEventsReferenceClassCtorWorker(ViewModelEventsReferenceClass* ___instance)
    {
        // A Normal handle is allocated, so it stays valid until Free is called in the cleanup
        // destructor, whatever the garbage collector does; with a null target it keeps no object
        // alive yet.
        IntPtr unmanagedPointer = (IntPtr)GCHandle.Alloc(null);

        *(IntPtr*)___instance = unmanagedPointer;

        return ___instance;
    }

    /// <summary>
    /// Frees the handle stored in the first slot and then zeroes the slot. It must run once per
    /// CtorWorker: a second call finds IntPtr.Zero, and converting zero to a GCHandle throws
    /// InvalidOperationException. The managed object itself is not disposed; it only becomes
    /// collectable once nothing else references it.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe void ViewModelEventsReferenceClassCleanupDestructor(ViewModelEventsReferenceClass* ___instance)
    {
        IntPtr unmanagedPointer = *(IntPtr*)___instance;

        GCHandle refHolder = (GCHandle)unmanagedPointer;
        refHolder.Free();

        *(IntPtr*)___instance = IntPtr.Zero; //Avoid dangling pointers
    }

    /// <summary>
    /// Needs the CtorWorker to have run first, because it reuses the handle already stored in the
    /// first slot. Calling it again just swaps the target, and passing null unbinds the managed
    /// object without freeing the handle.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe ViewModelEventsReferenceClass* ViewModelEventsReferenceClassSetReferenceWorker(ViewModelEventsReferenceClass* ___instance, ViewModelEvents managedRef)
    {

        IntPtr unmanagedPointer = *(IntPtr*)___instance;

        GCHandle refHolder = (GCHandle)unmanagedPointer;
        refHolder.Target = managedRef;

        return ___instance;
    }

    /// <summary>
    /// Treats the first slot of the window struct as its HWND. The constructor below writes nothing
    /// there, so the value is whatever native code stored in that slot before this call.
    /// </summary>
    internal static unsafe HWND__* PaymentCenterWindow_GetHwnd(PaymentCenterWindow* ___instance)
    {
        return *(HWND__**)___instance;
    }

    /// <summary>
    /// Leaves the struct untouched and returns it; unlike the reference-class constructors, no
    /// GCHandle is allocated for the window.
    /// </summary>
    internal static unsafe PaymentCenterWindow* PaymentCenterWindowCtor(PaymentCenterWindow* ___instance)
    {
        return ___instance;
    }

    /// <summary>
    /// Set is running flag of the payment center window
    /// </summary>
    /// <param name="isRunning">isRunning bool</param>
    internal static void PaymentCenterWindow_IsRunningSET([MarshalAs(UnmanagedType.U1)] bool isRunning)
    {
        // The U1 marshaling on the parameter means native code passes a single byte, where zero is
        // false and any other value is true.
        _isPcRunning = isRunning;
    }

    /// <summary>
    /// Returns the flag as one byte, 1 for true and 0 for false. WndProc clears it on WM_DESTROY,
    /// so after the window is destroyed this reports false until something sets it again.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool PaymentCenterWindow_IsRunningGET()
    {
        return _isPcRunning;
    }


    /// <summary>
    /// Window hook with the HwndSourceHook signature. It acts on two messages: WM_DESTROY, where
    /// state is saved and the running flag cleared, and a message whose ID is looked up once and
    /// cached, where the HapID string is written to the buffer lParam points to. The handled flag
    /// is never set, so every message, these two included, still goes on to further processing
    /// after this hook returns.
    /// </summary>
    internal static System.IntPtr WndProc(System.IntPtr hwnd, int msg, System.IntPtr wParam, System.IntPtr lParam, ref bool handled)
    {
        // 2 is the Win32 value of WM_DESTROY.
        const int WM_DESTROY = 2;

        switch (msg)
        {
            case WM_DESTROY:
                // State is saved before the flag is cleared, so while the save runs the window
                // still counts as running.
                SavePaymentCenterState();
                PaymentCenterWindow_IsRunningSET(false);
                // Returning here skips the custom message check below for the destroy message.
                return IntPtr.Zero;
            default:
                break;
        }

        // Zero means the ID has not been fetched yet. The lookup runs on the first message that
        // reaches this point and its result is kept in _windowMessageID; if the lookup itself
        // yields 0, it is repeated on every later message.
        if (_windowMessageID == 0)
        {
            _windowMessageID = GetWindowsHapIdMessage();
        }
        // Only the cached ID triggers the copy; any other message falls through to the final
        // return of zero.
        if (_windowMessageID == msg)
        {
            string HapID = null;

            // The ID is read from the view model singleton each time the message arrives, so it
            // reflects the current value rather than the one from the first request.
            HapID = PaymentCenter.ViewModel.PaymentCenterViewModel.Instance.getHapID();

            // A null or empty HapID leaves the buffer at lParam as it was.
            if (HapID != null && HapID.Length > 0)
            {
                char[] gettedChar = HapID.ToCharArray();
                // Copies HapID.Length UTF-16 chars, two bytes each, to lParam; a 5-character ID
                // writes 10 bytes. No terminating null is written by this copy, so the sender has
                // to supply a buffer that is large enough and already zero-filled if it reads the
                // result as a C string.
                Marshal.Copy(gettedChar, 0, lParam, HapID.Length);
            }
        }

        return IntPtr.Zero;
    }

    /// <summary>
    /// Save routine run from WM_DESTROY; all of its work is delegated to SaveRPTState.
    /// </summary>
    internal static void SavePaymentCenterState()
    {
        SaveRPTState();
    }

    #region Class Members for PaymentItem* attribute
    /// <summary>
    /// Stores the native wrapper pointer, not a GCHandle, in the first slot of the PaymentItem. The
    /// accessors below cast this value back to a PaymentItemReferenceClass*, so the wrapper must
    /// begin with its reference class.
    /// </summary>
    internal static unsafe PaymentItem* PaymentItemCtorWithPItem(PaymentItem* ___instance, PaymentItemWrapper* pItem)
    {
        *(IntPtr*)___instance = (IntPtr)pItem;
        // From here on PaymentItemDtor reads this same slot and deletes the wrapper, so the
        // PaymentItem owns the wrapper it was given.
        return ___instance;
    }
    #endregion

    /// <summary>
    /// Teardown entry for a PaymentItem: the wrapper pointer stored by PaymentItemCtorWithPItem is
    /// read back from the first slot, and a null slot skips the delete.
    /// </summary>
    internal static unsafe void PaymentItemDtor(PaymentItem* pItem)
    {
        PaymentItemWrapper* pNative = *(PaymentItemWrapper**)pItem;
        if (null != pNative) PaymentItemWrapperDeleteWorker(pNative, 1);
    }

    /// <summary>
    /// Same two-step teardown as the events worker: release the handle through the reference-class
    /// destructor, then delete the wrapper when bit 0x1 of flags is set.
    /// </summary>
    internal static unsafe void* PaymentItemWrapperDeleteWorker(PaymentItemWrapper* _this, uint flags)
    {
        PaymentItemWrapperCleanupDestructor(_this);

        // Call the destructor if the standard delete is used
        if ((flags & 0x1/*DELETE_EH.DELETE_NOT_ARRAY*/) != 0)
            delete((void*)_this);

        return (void*)_this;
    }

    /// <summary>
    /// The cast relies on the wrapper beginning with its reference class, so the handle freed is
    /// the one in the wrapper's first slot.
    /// </summary>
    internal static unsafe void PaymentItemWrapperCleanupDestructor(PaymentItemWrapper* _this)
    {
        PaymentItemReferenceClassCleanupDestructor((PaymentItemReferenceClass*)_this);
    }

    #region Class Members for PaymentItem-Title attribute
    // Set Title
    internal static unsafe void PaymentItem_Title_SET(PaymentItem* ___instance, char* value)
    {
        // Two hops: the PaymentItem's first slot gives the wrapper, read as a
        // PaymentItemReferenceClass*, and that struct's first slot gives the GCHandle whose target
        // is changed. new String copies chars up to the first null, so the managed string no
        // longer depends on the native buffer; a null value pointer becomes String.Empty.
        GetReferenceClassInstanceFromPointer((PaymentItemReferenceClass*)(*(IntPtr*)___instance)).Title = new String(value);
    }

    // Get Title
    internal static unsafe char* PaymentItem_Title_GET(PaymentItem* ___instance)
    {
        // If SetReferenceWorker has not run yet, the handle target is null and reading Title
        // throws NullReferenceException before StringToChar is reached.
        return StringToChar(GetReferenceClassInstanceFromPointer((PaymentItemReferenceClass*)(*(IntPtr*)___instance)).Title);
    }
    #endregion

    #region Class Members for PaymentItem-GroupTitle attribute
    // Set GroupTitle
    internal static unsafe void PaymentItem_GroupTitle_SET(PaymentItem* ___instance, char* value)
    {
        // Same two-hop lookup as Title; the handle is resolved again on each call, so a later
        // SetReferenceWorker call takes effect at once.
        GetReferenceClassInstanceFromPointer((PaymentItemReferenceClass*)(*(IntPtr*)___instance)).GroupTitle = new String(value);
    }

    // Get GroupTitle
    internal static unsafe char* PaymentItem_GroupTitle_GET(PaymentItem* ___instance)
    {
        return StringToChar(GetReferenceClassInstanceFromPointer((PaymentItemReferenceClass*)(*(IntPtr*)___instance)).GroupTitle);
    }
    #endregion

    #region Class Members for PaymentItem-SubGroupTitle attribute
    // Set SubGroupTitle
    internal static unsafe void PaymentItem_SubGroupTitle_SET(PaymentItem* ___instance, char* value)
    {
        GetReferenceClassInstanceFromPointer((PaymentItemReferenceClass*)(*(IntPtr*)___instance)).SubGroupTitle = new String(value);
    }

    // Get SubGroupTitle
    internal static unsafe char* PaymentItem_SubGroupTitle_GET(PaymentItem* ___instance)
    {
        return StringToChar(GetReferenceClassInstanceFromPointer((PaymentItemReferenceClass*)(*(IntPtr*)___instance)).SubGroupTitle);
    }
    #endregion

    #region Class Members for PaymentItem-Name attribute
    // Set Name
    internal static unsafe void PaymentItem_Name_SET(PaymentItem* ___instance, char* value)
    {
        GetReferenceClassInstanceFromPointer((PaymentItemReferenceClass*)(*(IntPtr*)___instance)).Name = new String(value);
    }

    // Get Name
    internal static unsafe char* PaymentItem_Name_GET(PaymentItem* ___instance)
    {
        // Name is read from the same bound PaymentItem that Title and GroupTitle use, so all of
        // these getters describe one managed object.
        return StringToChar(GetReferenceClassInstanceFromPointer((PaymentItemReferenceClass*)(*(IntPtr*)___instance)).Name);
    }
    #endregion

    #region Class Members for PaymentItem-Phone attribute
    // Set Phone
    internal static unsafe void PaymentItem_Phone_SET(PaymentItem* ___instance, char* value)
    {
        GetReferenceClassInstanceFromPointer((PaymentItemReferenceClass*)(*(IntPtr*)___instance)).Phone = new String(value);
    }

    // Get Phone
    internal static unsafe char* PaymentItem_Phone_GET(PaymentItem* ___instance)
    {
        return StringToChar(GetReferenceClassInstanceFromPointer((PaymentItemReferenceClass*)(*(IntPtr*)___instance)).Phone);
    }
    #endregion

    #region Class Members for PaymentItem-Email attribute
    // Set Email
    internal static unsafe void PaymentItem_Email_SET(PaymentItem* ___instance, char* value)
    {
        GetReferenceClassInstanceFromPointer((PaymentItemReferenceClass*)(*(IntPtr*)___instance)).Email = new String(value);
    }

    // Get Email
    internal static unsafe char* PaymentItem_Email_GET(PaymentItem* ___instance)
    {
        return StringToChar(GetReferenceClassInstanceFromPointer((PaymentItemReferenceClass*)(*(IntPtr*)___instance)).Email);
    }
    #endregion

    #region Class Members for PaymentItem-TotalAmount attribute
    // Set TotalAmount
    internal static unsafe void PaymentItem_TotalAmount_SET(PaymentItem* ___instance, char* value)
    {
        // TotalAmount crosses the boundary as text, not as a number, so its formatting stays
        // exactly as the native side sent it.
        GetReferenceClassInstanceFromPointer((PaymentItemReferenceClass*)(*(IntPtr*)___instance)).TotalAmount = new String(value);
    }

    // Get TotalAmount
    internal static unsafe char* PaymentItem_TotalAmount_GET(PaymentItem* ___instance)
    {
        return StringToChar(GetReferenceClassInstanceFromPointer((PaymentItemReferenceClass*)(*(IntPtr*)___instance)).TotalAmount);
    }
    #endregion

    #region Class Members for PaymentItem-CustRecNum attribute
    // Set CustRecNum
    internal static unsafe void PaymentItem_CustRecNum_SET(PaymentItem* ___instance, int value)
    {
        // The native int is widened to long, which is lossless for every int value, negatives such
        // as -1 included.
        GetReferenceClassInstanceFromPointer((PaymentItemReferenceClass*)(*(IntPtr*)___instance)).CustRecNum = (long)value;
    }

    // Get CustRecNum
    internal static unsafe int PaymentItem_CustRecNum_GET(PaymentItem* ___instance)
    {
        // Narrowing long to int keeps only the low 32 bits in an unchecked context: 4294967297
        // (2^32 + 1) comes back as 1, and 2147483648 as -2147483648. Values stored through the
        // setter above always fit, since they started as int.
        return (int)GetReferenceClassInstanceFromPointer((PaymentItemReferenceClass*)(*(IntPtr*)___instance)).CustRecNum;
    }
    #endregion

    #region Class Members for PaymentItem-TxnNotes attribute
    // Set TxnNotes
    internal static unsafe void PaymentItem_TxnNotes_SET(PaymentItem* ___instance, char* value)
    {
        GetReferenceClassInstanceFromPointer((PaymentItemReferenceClass*)(*(IntPtr*)___instance)).TxnNotes = new String(value);
    }

    // Get TxnNotes
    internal static unsafe char* PaymentItem_TxnNotes_GET(PaymentItem* ___instance)
    {
        return StringToChar(GetReferenceClassInstanceFromPointer((PaymentItemReferenceClass*)(*(IntPtr*)___instance)).TxnNotes);
    }
    #endregion

    #region Class Members for PaymentItemEmail attribute
    // Get QBCommandSendEmailArgStr
    internal static unsafe char* PaymentItem_GetQBCommandSendEmailArgStr(PaymentItem* ___instance)
    {
        // The argument string is built by the managed PaymentItem's own method and converted on
        // each call, so native code receives a new buffer every time.
        return StringToChar(GetReferenceClassInstanceFromPointer((PaymentItemReferenceClass*)(*(IntPtr*)___instance)).GetQBCommandSendEmailArgStr());
    }

    // Get QBCommandSendTextMessageArgStr
    internal static unsafe char* PaymentItem_GetQBCommandSendTextMessageArgStr(PaymentItem* ___instance)
    {
        return StringToChar(GetReferenceClassInstanceFromPointer((PaymentItemReferenceClass*)(*(IntPtr*)___instance)).GetQBCommandSendTextMessageArgStr());
    }
    #endregion

    #region Class Members for InvoiceItem attribute
    internal static unsafe void PaymentItem_AddInvoiceItem(PaymentItem* ___instance, char* id, char* txnType, char* createDate, char* dueDate, char* aging, char* openBalance, char* strNumber)
    {
        // All seven native strings are copied into managed strings before AddInvoiceItem runs, in
        // the order id, txnType, createDate, dueDate, aging, openBalance, strNumber; a null
        // pointer among them arrives as an empty string.
        GetReferenceClassInstanceFromPointer((PaymentItemReferenceClass*)(*(IntPtr*)___instance)).AddInvoiceItem(new String(id), new String(txnType), new String(createDate), new String(dueDate), new String(aging), new String(openBalance), new String(strNumber));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool PaymentItem_DoesContainInvoiceItemByRecNum(PaymentItem* ___instance, char* recNumStr)
    {
        // The managed result comes back as one byte under the U1 marshaling, 1 for a match on
        // recNumStr and 0 otherwise.
        return GetReferenceClassInstanceFromPointer((PaymentItemReferenceClass*)(*(IntPtr*)___instance)).DoesContainInvoiceItemByRecNum(new String(recNumStr));
    }
    #endregion

    /// <summary>
    /// Same null-target allocation as the events reference class; the handle stays empty until
    /// PaymentItemReferenceClassSetReferenceWorker binds a PaymentItem.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe PaymentItemReferenceClass* PaymentItemReferenceClassCtorWorker(PaymentItemReferenceClass* ___instance)
    {
        IntPtr unmanagedPointer = (IntPtr)GCHandle.Alloc(null);

        *(IntPtr*)___instance = unmanagedPointer;

        return ___instance;
    }

    /// <summary>
    /// Reached through PaymentItemWrapperCleanupDestructor during teardown; the zeroed slot marks
    /// the handle as released.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe void PaymentItemReferenceClassCleanupDestructor(PaymentItemReferenceClass* ___instance)
    {
        IntPtr unmanagedPointer = *(IntPtr*)___instance;

        GCHandle refHolder = (GCHandle)unmanagedPointer;
        refHolder.Free();

        *(IntPtr*)___instance = IntPtr.Zero; //Avoid dangling pointers
    }

    /// <summary>
    /// Binds the managed PaymentItem that Title, Name and the other accessors in this region
    /// resolve; before this call they see a null target.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe PaymentItemReferenceClass* PaymentItemReferenceClassSetReferenceWorker(PaymentItemReferenceClass* ___instance, PaymentCenter.ViewModel.PaymentItem managedRef)
    {

        IntPtr unmanagedPointer = *(IntPtr*)___instance;

        GCHandle refHolder = (GCHandle)unmanagedPointer;
        refHolder.Target = managedRef;

        return ___instance;
    }

    #region PaymentItemCollection class members

    /// <summary>
    /// Reads the collection wrapper from the first slot of the native collection and deletes it
    /// with flag 1; this function writes nothing back to the slot afterwards.
    /// </summary>
    internal static unsafe void PaymentItemCollectionDtor(PaymentItemCollection* pNative)
    {
        PaymentItemCollectionWrapper* pWrapper = *(PaymentItemCollectionWrapper**)pNative;
        if (null != pWrapper) PaymentItemCollectionWrapperDeleteWorker(pWrapper, 1);
       
    }

    internal static unsafe void* PaymentItemCollectionWrapperDeleteWorker(PaymentItemCollectionWrapper* _this, uint flags)
    {
        PaymentItemCollectionWrapperCleanupDestructor(_this);

        // Call the destructor if the standard delete is used
        if ((flags & 0x1/*DELETE_EH.DELETE_NOT_ARRAY*/) != 0)
            delete((void*)_this);

        return (void*)_this;
    }
    /// <summary>
    /// As with the item wrapper, the collection wrapper is read as its reference class, so its
    /// first slot must hold the collection handle.
    /// </summary>
    internal static unsafe void PaymentItemCollectionWrapperCleanupDestructor(PaymentItemCollectionWrapper* _this)
    {
        PaymentItemCollectionReferenceClassCleanupDestructor((PaymentItemCollectionReferenceClass*)_this);
    }

    #region Class Members for Add
    internal static unsafe void PaymentItemCollectionAdd(PaymentItemCollection* ___instance, PaymentItem* pItem)
    {
        // Resolves both sides before adding: the collection handle's target as IList<PaymentItem>,
        // and the item through getPaymentItemWrapper, read as its reference class and then as its
        // PaymentItem target. The list receives the very object the item handle points to, so
        // later edits through either path show up in both.
        GetPaymentItemCollectionReferenceClassInstanceFromPointer((PaymentItemCollectionReferenceClass*)(*(IntPtr*)___instance)).Add(GetPaymentItemReferenceClassInstanceFromPointer((PaymentItemReferenceClass*)getPaymentItemWrapper(pItem)));
    }
    #endregion

    #region Class Members for Remove
    internal static unsafe void PaymentItemCollectionRemove(PaymentItemCollection* ___instance, PaymentItem* pItem)
    {
        // IList.Remove finds the item by the list's own equality and returns false when it is
        // absent; that result is dropped here, so removing an item that is not in the list does
        // nothing.
        GetPaymentItemCollectionReferenceClassInstanceFromPointer((PaymentItemCollectionReferenceClass*)(*(IntPtr*)___instance)).Remove(GetPaymentItemReferenceClassInstanceFromPointer((PaymentItemReferenceClass*)getPaymentItemWrapper(pItem)));
    }

    /// <summary>
    /// Out-of-range indexes are ignored instead of throwing: with Count 3, indexes 0 to 2 remove an
    /// element, while 3 or -1 do nothing. The bounds check and the removal each resolve the handle
    /// on their own.
    /// </summary>
    internal static unsafe void PaymentItemCollectionRemoveAt(PaymentItemCollection* ___instance, int index)
    {
        if (index >= 0 && index < PaymentItemCollection_Count_GET(___instance))
        {
            GetPaymentItemCollectionReferenceClassInstanceFromPointer((PaymentItemCollectionReferenceClass*)(*(IntPtr*)___instance)).RemoveAt(index);
        }
    }
    #endregion

    #region Class Members for Count
    internal static unsafe int PaymentItemCollection_Count_GET(PaymentItemCollection* ___instance)
    {
        // Count of the bound list at the time of the call; with no list bound the target is null
        // and reading Count throws NullReferenceException.
        return GetPaymentItemCollectionReferenceClassInstanceFromPointer((PaymentItemCollectionReferenceClass*)(*(IntPtr*)___instance)).Count;
    }
    #endregion

    /// <summary>
    /// This and the next method are identical. Both read the handle from the first slot and cast its
    /// target to PaymentItem. A target of another type throws InvalidCastException.
    /// </summary>
    internal static unsafe PaymentCenter.ViewModel.PaymentItem GetPaymentItemReferenceClassInstanceFromPointer(PaymentItemReferenceClass* _this)
    {
        IntPtr unmanagedPointer = *(IntPtr*)_this;

        GCHandle refHolder = (GCHandle)unmanagedPointer;
        // A null target passes this cast and is returned as null; callers that then read a
        // property throw NullReferenceException.
        PaymentCenter.ViewModel.PaymentItem tmpInstance = (PaymentCenter.ViewModel.PaymentItem)refHolder.Target;
        return (tmpInstance);
    }

    internal static unsafe PaymentCenter.ViewModel.PaymentItem GetReferenceClassInstanceFromPointer(PaymentItemReferenceClass* _this)
    {
        IntPtr unmanagedPointer = *(IntPtr*)_this;

        GCHandle refHolder = (GCHandle)unmanagedPointer;
        PaymentCenter.ViewModel.PaymentItem tmpInstance = (PaymentCenter.ViewModel.PaymentItem)refHolder.Target;
        return (tmpInstance);
    }



    /// <summary>
    /// Empty handle for the collection; PaymentItemCollectionReferenceClassSetReferenceWorker must
    /// bind an IList before Add, Remove, RemoveAt or Count are called.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe PaymentItemCollectionReferenceClass* PaymentItemCollectionReferenceClassCtorWorker(PaymentItemCollectionReferenceClass* ___instance)
    {
        IntPtr unmanagedPointer = (IntPtr)GCHandle.Alloc(null);

        *(IntPtr*)___instance = unmanagedPointer;

        return ___instance;
    }

    [DebuggerStepThrough]
    internal static unsafe void PaymentItemCollectionReferenceClassCleanupDestructor(PaymentItemCollectionReferenceClass* ___instance)
    {
        IntPtr unmanagedPointer = *(IntPtr*)___instance;

        GCHandle refHolder = (GCHandle)unmanagedPointer;
        refHolder.Free();

        *(IntPtr*)___instance = IntPtr.Zero; //Avoid dangling pointers
    }

    /// <summary>
    /// The handle stores the reference to managedRef itself, so native Add and Remove calls change
    /// that very list object.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe PaymentItemCollectionReferenceClass* PaymentItemCollectionReferenceClassSetReferenceWorker(PaymentItemCollectionReferenceClass* ___instance, System.Collections.Generic.IList<PaymentCenter.ViewModel.PaymentItem> managedRef)
    {

        IntPtr unmanagedPointer = *(IntPtr*)___instance;

        GCHandle refHolder = (GCHandle)unmanagedPointer;
        refHolder.Target = managedRef;

        return ___instance;
    }

    internal static unsafe System.Collections.Generic.IList<PaymentCenter.ViewModel.PaymentItem> GetPaymentItemCollectionReferenceClassInstanceFromPointer(PaymentItemCollectionReferenceClass* _this)
    {
        IntPtr unmanagedPointer = *(IntPtr*)_this;

        GCHandle refHolder = (GCHandle)unmanagedPointer;
        // Unlike the item getter, the target is cast to the interface, so any IList<PaymentItem>
        // implementation is accepted here.
        System.Collections.Generic.IList<PaymentCenter.ViewModel.PaymentItem> tmpInstance = (System.Collections.Generic.IList<PaymentCenter.ViewModel.PaymentItem>)refHolder.Target;
        return (tmpInstance);
    }

    #endregion PaymentItemCollection class members

    #region Class Members for PaymentCenterViewModelWrapper

    /// <summary>
    /// One-step variant: the handle is allocated already pointing at managedRef, with no separate
    /// SetReference worker. As a Normal handle it keeps the view model reachable until the cleanup
    /// destructor below frees it.
    /// </summary>
    internal static unsafe PaymentCenterViewModelReferenceClass* PaymentCenterViewModelReferenceClassCtorWorker(PaymentCenterViewModelReferenceClass* ___instance, PaymentCenter.ViewModel.PaymentCenterViewModel managedRef)
    {
        ////Create GCHandle with instance
        IntPtr unmanagedPointer = (IntPtr)GCHandle.Alloc(managedRef);
        ////Set the value of the handle in PaymentCenterViewModelReferenceClass
        *(IntPtr*)___instance = unmanagedPointer;

        return ___instance;
    }

    /// <summary>
    /// Pairs with the constructor above; once it has run, the getter below must not be called on
    /// the same struct, because the zeroed slot cannot be turned back into a handle.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe void PaymentCenterViewModelReferenceClassCleanupDestructor(PaymentCenterViewModelReferenceClass* ___instance)
    {
        IntPtr unmanagedPointer = *(IntPtr*)___instance;

        GCHandle refHolder = (GCHandle)unmanagedPointer;
        refHolder.Free();

        *(IntPtr*)___instance = IntPtr.Zero; //Avoid dangling pointers
    }

    /// <summary>
    /// Returns the view model bound in this struct's own handle, which is not necessarily the
    /// PaymentCenterViewModel.Instance singleton read by the e-mail getters above.
    /// </summary>
    internal static unsafe PaymentCenter.ViewModel.PaymentCenterViewModel GetPaymentCenterViewModelReferenceClassInstanceFromPointer(PaymentCenterViewModelReferenceClass* _this)
    {
        IntPtr unmanagedPointer = *(IntPtr*)_this;

        GCHandle refHolder = (GCHandle)unmanagedPointer;
        PaymentCenter.ViewModel.PaymentCenterViewModel tmpInstance = (PaymentCenter.ViewModel.PaymentCenterViewModel)refHolder.Target;
        return (tmpInstance);
    }
    #endregion PaymentCenterViewModel class members

    #region QB1099Vendor class members

    /// <summary>
    /// The four GetWrapper helpers read the first slot of the native object as its wrapper pointer,
    /// the value stored there by the matching CtorWithPItem function; none of them checks for null.
    /// </summary>
    internal static unsafe QB1099VendorWrapper* QB1099VendorGetWrapper(QB1099Vendor* pNative) 
    {
        return *(QB1099VendorWrapper**)pNative;
    }
    #endregion

    #region QBVendor class members

    internal static unsafe QBVendorWrapper* QBVendorGetWrapper(QBVendor* pNative)
    {
        return *(QBVendorWrapper**)pNative;
    }
    #endregion

    #region QB1099Threshold class members

    internal static unsafe QB1099ThresholdWrapper* QB1099ThresholdGetWrapper(QB1099Threshold* pNative)
    {
        return *(QB1099ThresholdWrapper**)pNative;
    }
    #endregion

    #region QB1099Account class members

    internal static unsafe QB1099AccountWrapper* QB1099AccountGetWrapper(QB1099Account* pNative)
    {
        return *(QB1099AccountWrapper**)pNative;
    }
    #endregion

    #region Class Members for QBVendor* attribute

    /// <summary>
    /// Stores the wrapper pointer in the first slot of the vendor. The vendor accessors cast this
    /// back to a QBVendorReferenceClass*.
    /// </summary>
    internal static unsafe QBVendor* QBVendorCtorWithPItem(QBVendor* ___instance, QBVendorWrapper* pItem)
    {
        *(IntPtr*)___instance = (IntPtr)pItem;
        return ___instance;
    }

    /// <summary>
    /// Vendor teardown follows the PaymentItem pattern: a non-null wrapper in the first slot is
    /// released and deleted with flag 1.
    /// </summary>
    internal static unsafe void QBVendorDtor(QBVendor* pItem)
    {
        QBVendorWrapper* pNative = *(QBVendorWrapper**)pItem;
        if (null != pNative) QBVendorWrapperDeleteWorker(pNative, 1);
    }

    internal static unsafe void* QBVendorWrapperDeleteWorker(QBVendorWrapper* _this, uint flags)
    {
        QBVendorWrapperCleanupDestructor(_this);

        // Call the destructor if the standard delete is used
        if ((flags & 0x1/*DELETE_EH.DELETE_NOT_ARRAY*/) != 0)
            delete((void*)_this);

        return (void*)_this;
    }

    internal static unsafe void QBVendorWrapperCleanupDestructor(QBVendorWrapper* _this)
    {
        QBVendorReferenceClassCleanupDestructor((QBVendorReferenceClass*)_this);
    }

    // Set Id
    internal static unsafe void QBVendor_Id_SET(QBVendor* ___instance, int Id)
    {
        // Two hops again: the vendor's first slot gives the wrapper, read as
        // QBVendorReferenceClass*, whose handle target is a QBSelect1099VendorEntity.
        GetQBVendorReferenceClassInstanceFromPointer((QBVendorReferenceClass*)(*(IntPtr*)___instance)).Id = Id;
    }

    // Get Id
    internal static unsafe int QBVendor_Id_GET(QBVendor* ___instance)
    {
        return GetQBVendorReferenceClassInstanceFromPointer((QBVendorReferenceClass*)(*(IntPtr*)___instance)).Id;
    }

    // Set Name
    internal static unsafe void QBVendor_Name_SET(QBVendor* ___instance, char* value)
    {
        GetQBVendorReferenceClassInstanceFromPointer((QBVendorReferenceClass*)(*(IntPtr*)___instance)).Name = new String(value);
    }

    // Get Name
    internal static unsafe char* QBVendor_Name_GET(QBVendor* ___instance)
    {
        return StringToChar(GetQBVendorReferenceClassInstanceFromPointer((QBVendorReferenceClass*)(*(IntPtr*)___instance)).Name);
    }

    // Set Is1099
    internal static unsafe void QBVendor_Is1099_SET(QBVendor* ___instance, [MarshalAs(UnmanagedType.U1)] bool is1099)
    {
        GetQBVendorReferenceClassInstanceFromPointer((QBVendorReferenceClass*)(*(IntPtr*)___instance)).Is1099 = is1099;
    }

    // Get Is1099
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool QBVendor_Is1099_GET(QBVendor* ___instance)
    {
        bool retValue;
        // The comparison with false maps the managed value onto an explicit true or false, which
        // the U1 marshaling returns as the single byte 1 or 0.
        if (GetQBVendorReferenceClassInstanceFromPointer((QBVendorReferenceClass*)(*(IntPtr*)___instance)).Is1099 == false)
        {
            retValue = false;
        }
        else
        {
            retValue = true;
        }
        return retValue;
    }

    // Set Accounts
    internal static unsafe void QBVendor_Accounts_SET(QBVendor* ___instance, char* value)
    {
        GetQBVendorReferenceClassInstanceFromPointer((QBVendorReferenceClass*)(*(IntPtr*)___instance)).Accounts = new String(value);
    }

    // Get Accounts
    internal static unsafe char* QBVendor_Accounts_GET(QBVendor* ___instance)
    {
        return StringToChar(GetQBVendorReferenceClassInstanceFromPointer((QBVendorReferenceClass*)(*(IntPtr*)___instance)).Accounts);
    }
    #endregion
    
    #region Class Members for QB1099Vendor* attribute

    /// <summary>
    /// Same layout rule as QBVendorCtorWithPItem: the wrapper pointer goes into the first slot and
    /// the accessors below read it as a QB1099VendorReferenceClass*.
    /// </summary>
    internal static unsafe QB1099Vendor* QB1099VendorCtorWithPItem(QB1099Vendor* ___instance, QB1099VendorWrapper* pItem)
    {
        *(IntPtr*)___instance = (IntPtr)pItem;
        return ___instance;
    }

    internal static unsafe void QB1099VendorDtor(QB1099Vendor* pItem)
    {
        QB1099VendorWrapper* pNative = *(QB1099VendorWrapper**)pItem;
        if (null != pNative) QB1099VendorWrapperDeleteWorker(pNative, 1);
    }

    internal static unsafe void* QB1099VendorWrapperDeleteWorker(QB1099VendorWrapper* _this, uint flags)
    {
        QB1099VendorWrapperCleanupDestructor(_this);

        // Call the destructor if the standard delete is used
        if ((flags & 0x1/*DELETE_EH.DELETE_NOT_ARRAY*/) != 0)
            delete((void*)_this);

        return (void*)_this;
    }

    internal static unsafe void QB1099VendorWrapperCleanupDestructor(QB1099VendorWrapper* _this)
    {
        QB1099VendorReferenceClassCleanupDestructor((QB1099VendorReferenceClass*)_this);
    }

    // Set Id
    internal static unsafe void QB1099Vendor_Id_SET(QB1099Vendor* ___instance, int Id)
    {
        // The native Id maps onto the ID property of the QBVendorEntity bound to this handle.
        GetQB1099VendorReferenceClassInstanceFromPointer((QB1099VendorReferenceClass*)(*(IntPtr*)___instance)).ID = Id;
    }
    
    // Get Id
    internal static unsafe int QB1099Vendor_Id_GET(QB1099Vendor* ___instance)
    {
        return GetQB1099VendorReferenceClassInstanceFromPointer((QB1099VendorReferenceClass*)(*(IntPtr*)___instance)).ID;
    }

    // Set Name
    internal static unsafe void QB1099Vendor_Name_SET(QB1099Vendor* ___instance, char* value)
    {
        // Each name and address field below uses one pattern: on set the native string is copied
        // into a managed string, and on get StringToChar produces a new buffer.
        GetQB1099VendorReferenceClassInstanceFromPointer((QB1099VendorReferenceClass*)(*(IntPtr*)___instance)).Name = new String(value);
    }

    // Get Name
    internal static unsafe char* QB1099Vendor_Name_GET(QB1099Vendor* ___instance)
    {
        return StringToChar(GetQB1099VendorReferenceClassInstanceFromPointer((QB1099VendorReferenceClass*)(*(IntPtr*)___instance)).Name);
    }

    // Set TaxID
    internal static unsafe void QB1099Vendor_TaxID_SET(QB1099Vendor* ___instance, char* value)
    {
        // TaxID is stored as text exactly as the native side passes it; this layer does no
        // formatting or checking.
        GetQB1099VendorReferenceClassInstanceFromPointer((QB1099VendorReferenceClass*)(*(IntPtr*)___instance)).TaxID = new String(value);
    }

    // Get TaxID
    internal static unsafe char* QB1099Vendor_TaxID_GET(QB1099Vendor* ___instance)
    {
        return StringToChar(GetQB1099VendorReferenceClassInstanceFromPointer((QB1099VendorReferenceClass*)(*(IntPtr*)___instance)).TaxID);
    }

    // Set CompanyName
    internal static unsafe void QB1099Vendor_CompanyName_SET(QB1099Vendor* ___instance, char* value)
    {
        GetQB1099VendorReferenceClassInstanceFromPointer((QB1099VendorReferenceClass*)(*(IntPtr*)___instance)).CompanyName = new String(value);
    }

    // Get CompanyName
    internal static unsafe char* QB1099Vendor_CompanyName_GET(QB1099Vendor* ___instance)
    {
        return StringToChar(GetQB1099VendorReferenceClassInstanceFromPointer((QB1099VendorReferenceClass*)(*(IntPtr*)___instance)).CompanyName);
    }

    // Set Salutation
    internal static unsafe void QB1099Vendor_Salutation_SET(QB1099Vendor* ___instance, char* value)
    {
        GetQB1099VendorReferenceClassInstanceFromPointer((QB1099VendorReferenceClass*)(*(IntPtr*)___instance)).Salutation = new String(value);
    }

    // Get Salutation
    internal static unsafe char* QB1099Vendor_Salutation_GET(QB1099Vendor* ___instance)
    {
        return StringToChar(GetQB1099VendorReferenceClassInstanceFromPointer((QB1099VendorReferenceClass*)(*(IntPtr*)___instance)).Salutation);
    }

    // Set FirstName
    internal static unsafe void QB1099Vendor_FirstName_SET(QB1099Vendor* ___instance, char* value)
    {
        GetQB1099VendorReferenceClassInstanceFromPointer((QB1099VendorReferenceClass*)(*(IntPtr*)___instance)).FirstName = new String(value);
    }

    // Get FirstName
    internal static unsafe char* QB1099Vendor_FirstName_GET(QB1099Vendor* ___instance)
    {
        return StringToChar(GetQB1099VendorReferenceClassInstanceFromPointer((QB1099VendorReferenceClass*)(*(IntPtr*)___instance)).FirstName);
    }

    // Set MiddleName
    internal static unsafe void QB1099Vendor_MiddleName_SET(QB1099Vendor* ___instance, char* value)
    {
        GetQB1099VendorReferenceClassInstanceFromPointer((QB1099VendorReferenceClass*)(*(IntPtr*)___instance)).MiddleName = new String(value);
    }

    // Get MiddleName
    internal static unsafe char* QB1099Vendor_MiddleName_GET(QB1099Vendor* ___instance)
    {
        return StringToChar(GetQB1099VendorReferenceClassInstanceFromPointer((QB1099VendorReferenceClass*)(*(IntPtr*)___instance)).MiddleName);
    }

    // Set LastName
    internal static unsafe void QB1099Vendor_LastName_SET(QB1099Vendor* ___instance, char* value)
    {
        GetQB1099VendorReferenceClassInstanceFromPointer((QB1099VendorReferenceClass*)(*(IntPtr*)___instance)).LastName = new String(value);
    }

    // Get LastName
    internal static unsafe char* QB1099Vendor_LastName_GET(QB1099Vendor* ___instance)
    {
        return StringToChar(GetQB1099VendorReferenceClassInstanceFromPointer((QB1099VendorReferenceClass*)(*(IntPtr*)___instance)).LastName);
    }

    // Set Address1
    internal static unsafe void QB1099Vendor_Address1_SET(QB1099Vendor* ___instance, char* value)
    {
        // Address1 through Address5 are five independent string properties; setting one, for
        // example to an empty string, leaves the other four unchanged.
        GetQB1099VendorReferenceClassInstanceFromPointer((QB1099VendorReferenceClass*)(*(IntPtr*)___instance)).Address1 = new String(value);
    }

    // Get Address1
    internal static unsafe char* QB1099Vendor_Address1_GET(QB1099Vendor* ___instance)
    {
        return StringToChar(GetQB1099VendorReferenceClassInstanceFromPointer((QB1099VendorReferenceClass*)(*(IntPtr*)___instance)).Address1);
    }

    // Set Address2
    internal static unsafe void QB1099Vendor_Address2_SET(QB1099Vendor* ___instance, char* value)
    {
        GetQB1099VendorReferenceClassInstanceFromPointer((QB1099VendorReferenceClass*)(*(IntPtr*)___instance)).Address2 = new String(value);
    }

    // Get Address2
    internal static unsafe char* QB1099Vendor_Address2_GET(QB1099Vendor* ___instance)
    {
        return StringToChar(GetQB1099VendorReferenceClassInstanceFromPointer((QB1099VendorReferenceClass*)(*(IntPtr*)___instance)).Address2);
    }

    // Set Address3
    internal static unsafe void QB1099Vendor_Address3_SET(QB1099Vendor* ___instance, char* value)
    {
        GetQB1099VendorReferenceClassInstanceFromPointer((QB1099VendorReferenceClass*)(*(IntPtr*)___instance)).Address3 = new String(value);
    }

    // Get Address3
    internal static unsafe char* QB1099Vendor_Address3_GET(QB1099Vendor* ___instance)
    {
        return StringToChar(GetQB1099VendorReferenceClassInstanceFromPointer((QB1099VendorReferenceClass*)(*(IntPtr*)___instance)).Address3);
    }

    // Set Address4
    internal static unsafe void QB1099Vendor_Address4_SET(QB1099Vendor* ___instance, char* value)
    {
        GetQB1099VendorReferenceClassInstanceFromPointer((QB1099VendorReferenceClass*)(*(IntPtr*)___instance)).Address4 = new String(value);
    }

    // Get Address4
    internal static unsafe char* QB1099Vendor_Address4_GET(QB1099Vendor* ___instance)
    {
        return StringToChar(GetQB1099VendorReferenceClassInstanceFromPointer((QB1099VendorReferenceClass*)(*(IntPtr*)___instance)).Address4);
    }

    // Set Address5
    internal static unsafe void QB1099Vendor_Address5_SET(QB1099Vendor* ___instance, char* value)
    {
        GetQB1099VendorReferenceClassInstanceFromPointer((QB1099VendorReferenceClass*)(*(IntPtr*)___instance)).Address5 = new String(value);
    }

    // Get Address5
    internal static unsafe char* QB1099Vendor_Address5_GET(QB1099Vendor* ___instance)
    {
        return StringToChar(GetQB1099VendorReferenceClassInstanceFromPointer((QB1099VendorReferenceClass*)(*(IntPtr*)___instance)).Address5);
    }

    // Set Phone
    internal static unsafe void QB1099Vendor_Phone_SET(QB1099Vendor* ___instance, char* value)
    {
        GetQB1099VendorReferenceClassInstanceFromPointer((QB1099VendorReferenceClass*)(*(IntPtr*)___instance)).Phone = new String(value);
    }

    // Get Phone
    internal static unsafe char* QB1099Vendor_Phone_GET(QB1099Vendor* ___instance)
    {
        return StringToChar(GetQB1099VendorReferenceClassInstanceFromPointer((QB1099VendorReferenceClass*)(*(IntPtr*)___instance)).Phone);
    }
    #endregion
    
    #region Class Members for QB1099Threshold* attribute
    /// <summary>
    /// Threshold objects use the same wrapper-in-first-slot layout as the vendors.
    /// </summary>
    internal static unsafe QB1099Threshold* QB1099ThresholdCtorWithPItem(QB1099Threshold* ___instance, QB1099ThresholdWrapper* pItem)
    {
        *(IntPtr*)___instance = (IntPtr)pItem;
        return ___instance;
    }

    internal static unsafe void QB1099ThresholdDtor(QB1099Threshold* pItem)
    {
        QB1099ThresholdWrapper* pNative = *(QB1099ThresholdWrapper**)pItem;
        if (null != pNative) QB1099ThresholdWrapperDeleteWorker(pNative, 1);
    }

    internal static unsafe void* QB1099ThresholdWrapperDeleteWorker(QB1099ThresholdWrapper* _this, uint flags)
    {
        QB1099ThresholdWrapperCleanupDestructor(_this);

        // Call the destructor if the standard delete is used
        if ((flags & 0x1/*DELETE_EH.DELETE_NOT_ARRAY*/) != 0)
            delete((void*)_this);

        return (void*)_this;
    }

    internal static unsafe void QB1099ThresholdWrapperCleanupDestructor(QB1099ThresholdWrapper* _this)
    {
        QB1099ThresholdReferenceClassCleanupDestructor((QB1099ThresholdReferenceClass*)_this);
    }

    // Set Box
    internal static unsafe void QB1099Threshold_Box_SET(QB1099Threshold* ___instance, char* value)
    {
        GetQB1099ThresholdReferenceClassInstanceFromPointer((QB1099ThresholdReferenceClass*)(*(IntPtr*)___instance)).Box = new String(value);
    }

    // Get Box
    internal static unsafe char* QB1099Threshold_Box_GET(QB1099Threshold* ___instance)
    {
        return StringToChar(GetQB1099ThresholdReferenceClassInstanceFromPointer((QB1099ThresholdReferenceClass*)(*(IntPtr*)___instance)).Box);
    }

    // Set Threshold
    internal static unsafe void QB1099Threshold_Threshold_SET(QB1099Threshold* ___instance, double threshold)
    {
        // The threshold amount crosses as a double in both directions, so it reaches the managed
        // entity without any string conversion.
        GetQB1099ThresholdReferenceClassInstanceFromPointer((QB1099ThresholdReferenceClass*)(*(IntPtr*)___instance)).Threshold = threshold;
    }

    // Get Threshold
    internal static unsafe double QB1099Threshold_Threshold_GET(QB1099Threshold* ___instance)
    {
        return GetQB1099ThresholdReferenceClassInstanceFromPointer((QB1099ThresholdReferenceClass*)(*(IntPtr*)___instance)).Threshold;
    }
    #endregion

    #region Class Members for QB1099Account* attribute

    /// <summary>
    /// Account objects follow the same layout; their wrapper is released through
    /// QB1099AccountReferenceClassCleanupDestructor.
    /// </summary>
    internal static unsafe QB1099Account* QB1099AccountCtorWithPItem(QB1099Account* ___instance, QB1099AccountWrapper* pItem)
    {
        *(IntPtr*)___instance = (IntPtr)pItem;
        return ___instance;
    }

    internal static unsafe void QB1099AccountDtor(QB1099Account* pItem)
    {
        QB1099AccountWrapper* pNative = *(QB1099AccountWrapper**)pItem;
        if (null != pNative) QB1099AccountWrapperDeleteWorker(pNative, 1);
    }

    internal static unsafe void* QB1099AccountWrapperDeleteWorker(QB1099AccountWrapper* _this, uint flags)
    {
        QB1099AccountWrapperCleanupDestructor(_this);

        // Call the destructor if the standard delete is used
        if ((flags & 0x1/*DELETE_EH.DELETE_NOT_ARRAY*/) != 0)
            delete((void*)_this);

        return (void*)_this;
    }

    internal static unsafe void QB1099AccountWrapperCleanupDestructor(QB1099AccountWrapper* _this)
    {
        QB1099AccountReferenceClassCleanupDestructor((QB1099AccountReferenceClass*)_this);
    }

    // Set Id
    internal static unsafe void QB1099Account_Id_SET(QB1099Account* ___instance, int Id)
    {
        GetQB1099AccountReferenceClassInstanceFromPointer((QB1099AccountReferenceClass*)(*(IntPtr*)___instance)).Id = Id;
    }

    // Get Id
    internal static unsafe int QB1099Account_Id_GET(QB1099Account* ___instance)
    {
        return GetQB1099AccountReferenceClassInstanceFromPointer((QB1099AccountReferenceClass*)(*(IntPtr*)___instance)).Id;
    }

    // Set Box
    internal static unsafe void QB1099Account_Box_SET(QB1099Account* ___instance, char* value)
    {
        GetQB1099AccountReferenceClassInstanceFromPointer((QB1099AccountReferenceClass*)(*(IntPtr*)___instance)).Box = new String(value);
    }

    // Get Box
    internal static unsafe char* QB1099Account_Box_GET(QB1099Account* ___instance)
    {
        return StringToChar(GetQB1099AccountReferenceClassInstanceFromPointer((QB1099AccountReferenceClass*)(*(IntPtr*)___instance)).Box);
    }

    // Set Account
    internal static unsafe void QB1099Account_Account_SET(QB1099Account* ___instance, char* value)
    {
        // Account, AccountNumber, AccountType, AccountTooltip and AccountDisplayName are separate
        // properties of the same bound QBAccountEntity, each set and read on its own.
        GetQB1099AccountReferenceClassInstanceFromPointer((QB1099AccountReferenceClass*)(*(IntPtr*)___instance)).Account = new String(value);
    }

    // Get Account
    internal static unsafe char* QB1099Account_Account_GET(QB1099Account* ___instance)
    {
        return StringToChar(GetQB1099AccountReferenceClassInstanceFromPointer((QB1099AccountReferenceClass*)(*(IntPtr*)___instance)).Account);
    }

    // Set AccountNumber
    internal static unsafe void QB1099Account_AccountNumber_SET(QB1099Account* ___instance, char* value)
    {
        GetQB1099AccountReferenceClassInstanceFromPointer((QB1099AccountReferenceClass*)(*(IntPtr*)___instance)).AccountNumber = new String(value);
    }

    // Get AccountNumber
    internal static unsafe char* QB1099Account_AccountNumber_GET(QB1099Account* ___instance)
    {
        return StringToChar(GetQB1099AccountReferenceClassInstanceFromPointer((QB1099AccountReferenceClass*)(*(IntPtr*)___instance)).AccountNumber);
    }

    // Set AccountType
    internal static unsafe void QB1099Account_AccountType_SET(QB1099Account* ___instance, char* value)
    {
        GetQB1099AccountReferenceClassInstanceFromPointer((QB1099AccountReferenceClass*)(*(IntPtr*)___instance)).AccountType = new String(value);
    }

    // Get AccountType
    internal static unsafe char* QB1099Account_AccountType_GET(QB1099Account* ___instance)
    {
        return StringToChar(GetQB1099AccountReferenceClassInstanceFromPointer((QB1099AccountReferenceClass*)(*(IntPtr*)___instance)).AccountType);
    }

    // Set AccountTooltip
    internal static unsafe void QB1099Account_AccountTooltip_SET(QB1099Account* ___instance, char* value)
    {
        GetQB1099AccountReferenceClassInstanceFromPointer((QB1099AccountReferenceClass*)(*(IntPtr*)___instance)).AccountTooltip = new String(value);
    }

    // Get AccountTooltip
    internal static unsafe char* QB1099Account_AccountTooltip_GET(QB1099Account* ___instance)
    {
        return StringToChar(GetQB1099AccountReferenceClassInstanceFromPointer((QB1099AccountReferenceClass*)(*(IntPtr*)___instance)).AccountTooltip);
    }

    // Set AccountDisplayName
    internal static unsafe void QB1099Account_AccountDisplayName_SET(QB1099Account* ___instance, char* value)
    {
        GetQB1099AccountReferenceClassInstanceFromPointer((QB1099AccountReferenceClass*)(*(IntPtr*)___instance)).AccountDisplayName = new String(value);
    }

    // Get AccountDisplayName
    internal static unsafe char* QB1099Account_AccountDisplayName_GET(QB1099Account* ___instance)
    {
        return StringToChar(GetQB1099AccountReferenceClassInstanceFromPointer((QB1099AccountReferenceClass*)(*(IntPtr*)___instance)).AccountDisplayName);
    }
    #endregion

    #region QBVendor class members

    /// <summary>
    /// The QBVendor handle is later bound to a QBSelect1099VendorEntity;
    /// QBVendorReferenceClassSetReferenceWorker and GetQBVendorReferenceClassInstanceFromPointer
    /// must agree on that type, or the cast in the getter throws InvalidCastException.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe QBVendorReferenceClass* QBVendorReferenceClassCtorWorker(QBVendorReferenceClass* ___instance)
    {
        IntPtr unmanagedPointer = (IntPtr)GCHandle.Alloc(null);
        *(IntPtr*)___instance = unmanagedPointer;

        return ___instance;
    }

    [DebuggerStepThrough]
    internal static unsafe void QBVendorReferenceClassCleanupDestructor(QBVendorReferenceClass* ___instance)
    {
        IntPtr unmanagedPointer = *(IntPtr*)___instance;

        GCHandle refHolder = (GCHandle)unmanagedPointer;
        refHolder.Free();

        *(IntPtr*)___instance = IntPtr.Zero; //Avoid dangling pointers
    }

    [DebuggerStepThrough]
    internal static unsafe QBVendorReferenceClass* QBVendorReferenceClassSetReferenceWorker(QBVendorReferenceClass* ___instance, QB1099Wizard.Model.QBSelect1099VendorEntity managedRef)
    {

        IntPtr unmanagedPointer = *(IntPtr*)___instance;

        GCHandle refHolder = (GCHandle)unmanagedPointer;
        refHolder.Target = managedRef;

        return ___instance;
    }

    /// <summary>
    /// A null target is returned as null, so a vendor accessor called before binding throws
    /// NullReferenceException when it touches the property.
    /// </summary>
    internal static unsafe QB1099Wizard.Model.QBSelect1099VendorEntity GetQBVendorReferenceClassInstanceFromPointer(QBVendorReferenceClass* _this)
    {
        IntPtr unmanagedPointer = *(IntPtr*)_this;

        GCHandle refHolder = (GCHandle)unmanagedPointer;
        QB1099Wizard.Model.QBSelect1099VendorEntity  tmpInstance = (QB1099Wizard.Model.QBSelect1099VendorEntity)refHolder.Target;
        return (tmpInstance);
    }
    #endregion QBVendor class members

    #region QB1099Vendor class members

    /// <summary>
    /// The QB1099Vendor handle, by contrast, is bound to a QBVendorEntity by
    /// QB1099VendorReferenceClassSetReferenceWorker and read back as that type.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe QB1099VendorReferenceClass* QB1099VendorReferenceClassCtorWorker(QB1099VendorReferenceClass* ___instance)
    {
        IntPtr unmanagedPointer = (IntPtr)GCHandle.Alloc(null);
        *(IntPtr*)___instance = unmanagedPointer;

        return ___instance;
    }

    [DebuggerStepThrough]
    internal static unsafe void QB1099VendorReferenceClassCleanupDestructor(QB1099VendorReferenceClass* ___instance)
    {
        IntPtr unmanagedPointer = *(IntPtr*)___instance;

        GCHandle refHolder = (GCHandle)unmanagedPointer;
        refHolder.Free();

        *(IntPtr*)___instance = IntPtr.Zero; //Avoid dangling pointers
    }

    [DebuggerStepThrough]
    internal static unsafe QB1099VendorReferenceClass* QB1099VendorReferenceClassSetReferenceWorker(QB1099VendorReferenceClass* ___instance, QB1099Wizard.Model.QBVendorEntity managedRef)
    {

        IntPtr unmanagedPointer = *(IntPtr*)___instance;

        GCHandle refHolder = (GCHandle)unmanagedPointer;
        refHolder.Target = managedRef;

        return ___instance;
    }

    internal static unsafe QB1099Wizard.Model.QBVendorEntity GetQB1099VendorReferenceClassInstanceFromPointer(QB1099VendorReferenceClass* _this)
    {
        IntPtr unmanagedPointer = *(IntPtr*)_this;

        GCHandle refHolder = (GCHandle)unmanagedPointer;
        QB1099Wizard.Model.QBVendorEntity tmpInstance = (QB1099Wizard.Model.QBVendorEntity)refHolder.Target;
        return (tmpInstance);
    }
    #endregion QB1099Vendor class members

    #region QB1099Threshold class members

    /// <summary>
    /// Threshold handles hold a QBThresholdEntity once bound by the SetReference worker below.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe QB1099ThresholdReferenceClass* QB1099ThresholdReferenceClassCtorWorker(QB1099ThresholdReferenceClass* ___instance)
    {
        IntPtr unmanagedPointer = (IntPtr)GCHandle.Alloc(null);
        *(IntPtr*)___instance = unmanagedPointer;

        return ___instance;
    }

    [DebuggerStepThrough]
    internal static unsafe void QB1099ThresholdReferenceClassCleanupDestructor(QB1099ThresholdReferenceClass* ___instance)
    {
        IntPtr unmanagedPointer = *(IntPtr*)___instance;

        GCHandle refHolder = (GCHandle)unmanagedPointer;
        refHolder.Free();

        *(IntPtr*)___instance = IntPtr.Zero; //Avoid dangling pointers
    }

    [DebuggerStepThrough]
    internal static unsafe QB1099ThresholdReferenceClass* QB1099ThresholdReferenceClassSetReferenceWorker(QB1099ThresholdReferenceClass* ___instance, QB1099Wizard.Model.QBThresholdEntity managedRef)
    {

        IntPtr unmanagedPointer = *(IntPtr*)___instance;

        GCHandle refHolder = (GCHandle)unmanagedPointer;
        refHolder.Target = managedRef;

        return ___instance;
    }

    /// <summary>
    /// The entity returned is the bound object itself, so the Box and Threshold setters above
    /// change it directly.
    /// </summary>
    internal static unsafe QB1099Wizard.Model.QBThresholdEntity GetQB1099ThresholdReferenceClassInstanceFromPointer(QB1099ThresholdReferenceClass* _this)
    {
        IntPtr unmanagedPointer = *(IntPtr*)_this;

        GCHandle refHolder = (GCHandle)unmanagedPointer;
        QB1099Wizard.Model.QBThresholdEntity tmpInstance = (QB1099Wizard.Model.QBThresholdEntity)refHolder.Target;
        return (tmpInstance);
    }
    #endregion QB1099Threshold class members

    #region QB1099Account class members

    /// <summary>
    /// Account handles hold a QBAccountEntity once bound by the SetReference worker below.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe QB1099AccountReferenceClass* QB1099AccountReferenceClassCtorWorker(QB1099AccountReferenceClass* ___instance)
    {
        IntPtr unmanagedPointer = (IntPtr)GCHandle.Alloc(null);
        *(IntPtr*)___instance = unmanagedPointer;

        return ___instance;
    }

    [DebuggerStepThrough]
    internal static unsafe void QB1099AccountReferenceClassCleanupDestructor(QB1099AccountReferenceClass* ___instance)
    {
        IntPtr unmanagedPointer = *(IntPtr*)___instance;

        GCHandle refHolder = (GCHandle)unmanagedPointer;
        refHolder.Free();

        *(IntPtr*)___instance = IntPtr.Zero; //Avoid dangling pointers
    }

    [DebuggerStepThrough]
    internal static unsafe QB1099AccountReferenceClass* QB1099AccountReferenceClassSetReferenceWorker(QB1099AccountReferenceClass* ___instance, QB1099Wizard.Model.QBAccountEntity managedRef)
    {

        IntPtr unmanagedPointer = *(IntPtr*)___instance;

        GCHandle refHolder = (GCHandle)unmanagedPointer;
        refHolder.Target = managedRef;

        return ___instance;
    }

    internal static unsafe QB1099Wizard.Model.QBAccountEntity GetQB1099AccountReferenceClassInstanceFromPointer(QB1099AccountReferenceClass* _this)
    {
        IntPtr unmanagedPointer = *(IntPtr*)_this;

        GCHandle refHolder = (GCHandle)unmanagedPointer;
        QB1099Wizard.Model.QBAccountEntity tmpInstance = (QB1099Wizard.Model.QBAccountEntity)refHolder.Target;
        return (tmpInstance);
    }
    #endregion QB1099Account class members

    #region QBVendorCollection class members

    /// <summary>
    /// The collection constructors only record the wrapper pointer in the first slot. No handle is
    /// allocated at this point.
    /// </summary>
    internal static unsafe QBVendorCollection* QBVendorCollectionCtorWithPItem(QBVendorCollection* ___instance, QBVendorCollectionWrapper* pWrapper)
    {
        *(IntPtr*)___instance = (IntPtr)pWrapper;
        return ___instance;
    }

    /// <summary>
    /// Same pattern for the 1099 vendor collection: the wrapper pointer is only stored.
    /// </summary>
    internal static unsafe QB1099VendorCollection* QB1099VendorCollectionCtorWithPItem(QB1099VendorCollection* ___instance, QB1099VendorCollectionWrapper* pWrapper)
    {
        *(IntPtr*)___instance = (IntPtr)pWrapper;
        return ___instance;
    }

    internal static unsafe QB1099ThresholdCollection* QB1099ThresholdCollectionCtorWithPItem(QB1099ThresholdCollection* ___instance, QB1099ThresholdCollectionWrapper* pWrapper)
    {
        *(IntPtr*)___instance = (IntPtr)pWrapper;
        return ___instance;
    }

    internal static unsafe QB1099AccountCollection* QB1099AccountCollectionCtorWithPItem(QB1099AccountCollection* ___instance, QB1099AccountCollectionWrapper* pWrapper)
    {
        *(IntPtr*)___instance = (IntPtr)pWrapper;
        return ___instance;
    }

    /// <summary>
    /// This struct stores a QB1099AccountCollectionWrapper pointer, the same wrapper type that
    /// QB1099AccountCollectionCtorWithPItem takes.
    /// </summary>
    internal static unsafe QBAccountCollection* QBAccountCollectionCtorWithPItem(QBAccountCollection* ___instance, QB1099AccountCollectionWrapper* pWrapper)
    {
        *(IntPtr*)___instance = (IntPtr)pWrapper;
        return ___instance;
    }

    /// <summary>
    /// Teardown for the vendor collection: the first slot is checked, the wrapper is deleted with
    /// flag 1, and the slot is then zeroed. Zeroing turns a second call into a no-op: the first
    /// call frees the wrapper and writes IntPtr.Zero, and a repeat call sees zero and returns at
    /// once.
    /// </summary>
    internal static unsafe void QBVendorCollectionDtor(QBVendorCollection* pItem)
    {
        if (IntPtr.Zero != *(IntPtr*)pItem)
        {
            QBVendorCollectionWrapper* pNative = *(QBVendorCollectionWrapper**)pItem;
            if (null != pNative) QBVendorCollectionWrapperDeleteWorker(pNative, 1);
            *(IntPtr*)pItem = IntPtr.Zero;
        }
    }

    /// <summary>
    /// Same flag rule as the other delete workers: the wrapper's release always runs, the delete
    /// only when bit 0x1 is set.
    /// </summary>
    internal static unsafe void* QBVendorCollectionWrapperDeleteWorker(QBVendorCollectionWrapper* _this, uint flags)
    {
        QBVendorCollectionWrapperCleanupDestructor(_this);

        // Call the destructor if the standard delete is used
        if ((flags & 0x1/*DELETE_EH.DELETE_NOT_ARRAY*/) != 0)
            delete((void*)_this);

        return (void*)_this;
    }

    /// <summary>
    /// Unlike the other wrapper destructors, this one does not go through a GCHandle reference
    /// class; it passes the wrapper, read as a SelectVendorListRoot*, to FreeSelectVendorListRoot,
    /// so the wrapper's layout must begin with that root.
    /// </summary>
    internal static unsafe void QBVendorCollectionWrapperCleanupDestructor(QBVendorCollectionWrapper* _this)
    {
        FreeSelectVendorListRoot((SelectVendorListRoot*)_this);
    }
    #endregion
}
