/*
 * Connects native structures to managed WPF view models for the document, recommendation, lead and
 * related windows. Each native object keeps a pointer-sized slot at offset zero that points to a
 * wrapper, and the wrapper's own first slot holds a GCHandle IntPtr keeping a managed object
 * reachable. Accessors therefore dereference twice, take the handle's Target and convert strings
 * in either direction. A handle is allocated with a null target, filled by a Set call, read, and
 * then freed by Destroy, which zeroes its slot. Dispose chains free the handle before deleting
 * memory, and the window hooks answer an ID query or clean up on WM_DESTROY.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

internal partial class Module1
{
    // ///////////////////////////
    // Interop Code
    // ///////////////////////////
    internal static unsafe DocItemCollection* get_AttachedItems(AttachDialogViewModel* @__instance)
    {
        // Reinterprets the pointer-sized slot at offset zero of the view model as the collection
        // pointer; nothing is checked, so a null or unset slot is returned as it stands.
        return (DocItemCollection*)*(global::System.IntPtr*)@__instance;
    }

    /// <summary>
    /// Returns the wrapper pointer that set_DocItemWrapper stored in the item's first slot; Add and
    /// Remove go through it to reach the managed DocItem.
    /// </summary>
    internal static unsafe DocItemWrapper* get_DocItemWrapper(DocItem* @__instance)
    {
        return (DocItemWrapper*)*(global::System.IntPtr*)@__instance;
    }

    /// <summary>
    /// Stores the wrapper address in the collection's first slot, where the collection helpers read
    /// it back, and returns the same collection pointer so the call can serve as an initialising
    /// expression.
    /// </summary>
    internal static unsafe PaymentItemCollection* set_PaymentItems(PaymentItemCollection* @__instance, PaymentItemCollectionWrapper* @pWrapper)
    {
        *(IntPtr*)@__instance = new IntPtr(pWrapper);
        return @__instance;
    }

    /// <summary>
    /// Reads the payment view model's first slot as its collection pointer, the counterpart of
    /// set_PaymentItems on the collection side.
    /// </summary>
    internal static unsafe PaymentItemCollection* get_PaymentItems(PaymentCenterViewModel* @__instance)
    {
        return (PaymentItemCollection*)*(IntPtr*)@__instance;
    }

    internal static unsafe SetUpTasksViewModel* set_Instance(SetUpTasksViewModel* @__instance, SetUpTasksViewModel* @s)
    {
        return (SetUpTasksViewModel*)@__instance;
    }

    /// <summary>
    /// Reads the transaction's first slot as its wrapper pointer.
    /// </summary>
    internal static unsafe QBTransactionWrapper* get_TransactionWrapper(QBTransaction* @__instance)
    {
        return (QBTransactionWrapper*)*(IntPtr*)@__instance;
    }

    internal static unsafe QBCalendarViewModel* set_Instance(QBCalendarViewModel* @__instance, QBCalendarViewModel* @s)
    {
        return (QBCalendarViewModel*)@__instance;
    }

    internal static unsafe ToDoCenterViewModel* set_Instance(ToDoCenterViewModel* @__instance, ToDoCenterViewModel* @s)
    {
        return (ToDoCenterViewModel*)@__instance;
    }

    internal static unsafe ToDoCenterViewModelEventWrapper* set_Instance(ToDoCenterViewModelEventWrapper* @__instance, ToDoCenterViewModelEventWrapper* @s)
    {
        return (ToDoCenterViewModelEventWrapper*)@__instance;
    }

    /// <summary>
    /// Acts as an initialiser. The wrapper and the list handle share the wrapper's first slot, so
    /// an empty GCHandle is allocated there. SetManagedList must run before any collection call
    /// reads the list, because Target is still null until then.
    /// </summary>
    internal static unsafe DocItemCollectionWrapper* DocItemCollectionWrapper(DocItemCollectionWrapper* @__instance)
    {
        AllocDocItemListHandle((DocItemListHandle*)@__instance);
        return @__instance;
    }

    /// <summary>
    /// When the attach dialog's first slot holds a collection, Dispose destroys its wrapper and
    /// handle and then deletes the collection itself; a null slot is skipped and the slot value
    /// itself is left unchanged.
    /// </summary>
    internal static unsafe void DisposeAttachItemsVector(AttachDialogViewModel* @__instance)
    {
        DocItemCollection* __ret = (DocItemCollection*)*(global::System.IntPtr*)@__instance;
        if (__ret != null) Dispose(__ret, 1);
    }

    /// <summary>
    /// Bit 0 of __delete decides whether the collection's memory is released after its contents are
    /// destroyed; the callers here pass 1. The returned pointer may already be freed, so it must
    /// not be dereferenced.
    /// </summary>
    internal static unsafe void* Dispose(DocItemCollection* @__instance, uint __delete = 1)
    {
        // Destruction has to come first because it reads the collection's first slot, and that
        // memory is gone once delete runs.
        DestroyDocItemCollection(@__instance);
        if ((__delete & 1) != 0) delete((void*)@__instance);
        return @__instance;
    }

    internal static unsafe void set_PermissionToAddDocs(AttachDialogViewModel* @__instance, bool @aValue)
    {
        global::DocCenterUI.ViewModel.AttachDialogViewModel.Instance.PermissionToAddDocs = aValue;
    }

    /// <summary>
    /// Same pattern as DisposeAttachItemsVector for the events wrapper: when the first slot is
    /// non-null, the wrapper's GCHandle is freed and its memory deleted.
    /// </summary>
    internal static unsafe void DisposeAttachViewModelDelegate(AttachDialogViewModelEventWrapper* @__instance)
    {
        AttachDialogViewModelEventsWrapper* __ret = (AttachDialogViewModelEventsWrapper*)*(global::System.IntPtr*)@__instance;
        if (__ret != null) Dispose(__ret, 1);
    }

    internal static unsafe void* Dispose(AttachDialogViewModelEventsWrapper* @__instance, uint __delete = 1)
    {
        DestroyAttachModelEventsWrapper(@__instance);
        if ((__delete & 1) != 0) delete((void*)@__instance);
        return @__instance;
    }

    /// <summary>
    /// The wrapper is cast directly to the handle type because the handle occupies the wrapper's
    /// first slot; DestroyAttachViewModelDelegate frees it.
    /// </summary>
    internal static unsafe void DestroyAttachModelEventsWrapper(AttachDialogViewModelEventsWrapper* @__instance)
    {
        DestroyAttachViewModelDelegate((AttachDialogViewModelEventsHandle*)@__instance);
    }

    /// <summary>
    /// GCHandle.Alloc(null) creates a Normal handle with no target, giving the native side a stable
    /// non-zero IntPtr before any list exists; SetManagedList fills in the target later.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe DocItemListHandle* AllocDocItemListHandle(DocItemListHandle* @__instance)
    {
        {
            global::System.IntPtr _handle = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(null);
            *(global::System.IntPtr*)@__instance = _handle;
        }
        return @__instance;
    }

    /// <summary>
    /// Frees the handle and writes IntPtr.Zero back so the slot no longer names a freed handle. A
    /// second call would find zero, and converting a zero IntPtr to GCHandle throws
    /// InvalidOperationException, as would any collection call after this one.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void DestroyList(DocItemListHandle* @__instance)
    {
        {
            global::System.IntPtr _handle = *(global::System.IntPtr*)@__instance;
            global::System.Runtime.InteropServices.GCHandle _ptr = (global::System.Runtime.InteropServices.GCHandle)_handle;
            _ptr.Free();
            *(global::System.IntPtr*)@__instance = global::System.IntPtr.Zero;
        }
    }

    /// <summary>
    /// Needs a handle from AllocDocItemListHandle. Assigning Target roots the new list and releases
    /// this handle's hold on any earlier one. The reference itself is stored, so Add, Remove and
    /// Clear act on the same list object the caller passed in.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe DocItemListHandle* SetManagedList(DocItemListHandle* @__instance, global::System.Collections.Generic.IList<global::DocCenterUI.ViewModel.DocItem> @value)
    {
        {
            global::System.IntPtr _handle = *(global::System.IntPtr*)@__instance;
            global::System.Runtime.InteropServices.GCHandle _ptr = (global::System.Runtime.InteropServices.GCHandle)_handle;
            _ptr.Target = (global::System.Collections.Generic.IList<global::DocCenterUI.ViewModel.DocItem>)@value;
        }
        return @__instance;
    }

    /// <summary>
    /// Allocates an empty handle for the attach dialog events in the same way
    /// AllocDocItemListHandle does; SetAttachModelEvents supplies the target afterwards.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe AttachDialogViewModelEventsHandle* AttachDialogViewModelEventWrapperDelegate(AttachDialogViewModelEventsHandle* @__instance)
    {
        {
            global::System.IntPtr _handle = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(null);
            *(global::System.IntPtr*)@__instance = _handle;
        }
        return @__instance;
    }

    /// <summary>
    /// Releases the events handle and zeroes its slot; it is reached through
    /// DisposeAttachViewModelDelegate, Dispose and DestroyAttachModelEventsWrapper in that order.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void DestroyAttachViewModelDelegate(AttachDialogViewModelEventsHandle* @__instance)
    {
        {
            global::System.IntPtr _handle = *(global::System.IntPtr*)@__instance;
            global::System.Runtime.InteropServices.GCHandle _ptr = (global::System.Runtime.InteropServices.GCHandle)_handle;
            _ptr.Free();
            *(global::System.IntPtr*)@__instance = global::System.IntPtr.Zero;
        }
    }

    /// <summary>
    /// Points the existing handle at the events object so that object stays reachable for as long
    /// as the native wrapper keeps the handle.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe AttachDialogViewModelEventsHandle* SetAttachModelEvents(AttachDialogViewModelEventsHandle* @__instance, AttachDialogViewModelEvents @value)
    {
        {
            global::System.IntPtr _handle = *(global::System.IntPtr*)@__instance;
            global::System.Runtime.InteropServices.GCHandle _ptr = (global::System.Runtime.InteropServices.GCHandle)_handle;
            _ptr.Target = (AttachDialogViewModelEvents)@value;
        }
        return @__instance;
    }

    #region AttachDlg Code
    //=================================
    // Attach Form Native code
    //=================================

    internal static unsafe AttachDialogWindow* set_Instance(AttachDialogWindow* @__instance, AttachDialogWindow* @s)
    {
        return (AttachDialogWindow*)@__instance;
    }

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static unsafe AttachDialogWindow* get_Instance(AttachDialogWindow* @__instance)
    {
        return @__instance;
    }

    internal static unsafe global::HWND__* get_AttachDialogWPFWindow()
    {
        return m_AttachDocsWPFWindowHandle;
    }

    /// <summary>
    /// The parameter list matches WPF's HwndSourceHook, so this runs for each message of the attach
    /// dialog's window. It always returns IntPtr.Zero and never sets handled, leaving every message
    /// to normal processing.
    /// </summary>
    internal static IntPtr WinMssageHookAttachDlg(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
    {
        String strHapID = null;
        // Destruction ends the dialog, so cleanup runs here and the ID query is not checked for
        // this message.
        if (msg == 2 /* WM_DESTROY */)
        {
            AttachDialogClosedCleanUp();
        }
        else
        {
            // The message number is fetched once and cached in a static. Zero marks it as not
            // fetched yet, so a lookup that returns 0 is repeated on the next message.
            if (QBDocsWPFWindowRichIntID == 0)
                QBDocsWPFWindowRichIntID = GetDocWindowsHapIdMessage();

            // Once the cache holds some value N, only messages whose msg equals N are answered;
            // every other message falls through and returns zero.
            if (QBDocsWPFWindowRichIntID == msg)
            {
                strHapID = DocCenterUI.ViewModel.AttachDialogViewModel.Instance.GetHapID();

                // A null or empty ID copies nothing, and the buffer keeps whatever the sender put
                // in it.
                if (strHapID != null && strHapID.Length > 0)
                {
                    // Marshal.Copy writes strHapID.Length UTF-16 characters to the address in
                    // lParam, so the sender must supply room for at least that many. For the ID
                    // "AB" that is 2 chars, or 4 bytes.
                    System.Runtime.InteropServices.Marshal.Copy(strHapID.ToCharArray(), 0, lParam, strHapID.Length);
                }
            }
        }
        return IntPtr.Zero;
    }

    #endregion

    /// <summary>
    /// Doc center counterpart of the attach dialog getter: reads the view model's first slot as its
    /// collection pointer.
    /// </summary>
    internal static unsafe DocItemCollection* get_AttachedItems(DocCenterViewModel* @__instance)
    {
        return (DocItemCollection*)*(global::System.IntPtr*)@__instance;
    }

    /// <summary>
    /// Disposes the doc center's collection the same way DisposeAttachItemsVector does for the
    /// attach dialog, skipping a null slot.
    /// </summary>
    internal static unsafe void DisposeAttachedItemsPointer(DocCenterViewModel* @__instance)
    {
        DocItemCollection* __ret = (DocItemCollection*)*(global::System.IntPtr*)@__instance;
        if (__ret != null) Dispose(__ret, 1);
    }

    /// <summary>
    /// Reads FTUBarTipsState from the shared doc center view model's Instance and converts it with
    /// StringToChar.
    /// </summary>
    internal static unsafe char* get_FTUBarTipsState(DocCenterViewModel* @__instance)
    {
        return StringToChar(global::DocCenterUI.ViewModel.DocCenterViewModel.Instance.FTUBarTipsState);
    }

    /// <summary>
    /// new string(char*) copies characters up to the first null; a null pointer yields an empty
    /// string rather than an exception.
    /// </summary>
    internal static unsafe void set_FTUBarTipsState(DocCenterViewModel* @__instance, char* text)
    {
        global::DocCenterUI.ViewModel.DocCenterViewModel.Instance.FTUBarTipsState = new global::System.String(text);
    }

    /// <summary>
    /// Frees the doc center events wrapper held in the first slot, if there is one, through Dispose
    /// with the delete bit set.
    /// </summary>
    internal static unsafe void DisposeMyVMDelegate(DocCenterViewModelEventWrapper* @__instance)
    {
        DocCenterViewModelEventsWrapper* __ret = (DocCenterViewModelEventsWrapper*)*(global::System.IntPtr*)@__instance;
        if (__ret != null) Dispose(__ret, 1);
    }

    internal static unsafe void* Dispose(DocCenterViewModelEventsWrapper* @__instance, uint __delete = 1)
    {
        DestroyDocModelEventsWrapper(@__instance);
        if ((__delete & 1) != 0) delete((void*)@__instance);
        return @__instance;
    }

    /// <summary>
    /// Casts the wrapper to its handle type, which shares the first slot, and frees the handle
    /// through DestroyMyVMDelegate.
    /// </summary>
    internal static unsafe void DestroyDocModelEventsWrapper(DocCenterViewModelEventsWrapper* @__instance)
    {
        DestroyMyVMDelegate((DocCenterViewModelEventsHandle*)@__instance);
    }

    /// <summary>
    /// Overload for the doc center events handle: allocates an empty handle whose target
    /// SetDocModelEvents fills in later.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe DocCenterViewModelEventsHandle* AttachDialogViewModelEventWrapperDelegate(DocCenterViewModelEventsHandle* @__instance)
    {
        {
            global::System.IntPtr _handle = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(null);
            *(global::System.IntPtr*)@__instance = _handle;
        }
        return @__instance;
    }

    /// <summary>
    /// Frees the doc center events handle and zeroes its slot; a later conversion of that slot
    /// would throw.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void DestroyMyVMDelegate(DocCenterViewModelEventsHandle* @__instance)
    {
        {
            global::System.IntPtr _handle = *(global::System.IntPtr*)@__instance;
            global::System.Runtime.InteropServices.GCHandle _ptr = (global::System.Runtime.InteropServices.GCHandle)_handle;
            _ptr.Free();
            *(global::System.IntPtr*)@__instance = global::System.IntPtr.Zero;
        }
    }

    /// <summary>
    /// Points the doc center events handle at the managed events object, keeping that object
    /// reachable.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe DocCenterViewModelEventsHandle* SetDocModelEvents(DocCenterViewModelEventsHandle* @__instance, DocCenterViewModelEvents @value)
    {
        {
            global::System.IntPtr _handle = *(global::System.IntPtr*)@__instance;
            global::System.Runtime.InteropServices.GCHandle _ptr = (global::System.Runtime.InteropServices.GCHandle)_handle;
            _ptr.Target = (DocCenterViewModelEvents)@value;
        }
        return @__instance ;
    }

    //
    // DocCenter Commands //
    // ====================
    internal static unsafe DocCenterWindow* set_Instance(DocCenterWindow* @__instance, DocCenterWindow* @s)
    {
        return (DocCenterWindow*)@__instance;
    }

    internal static unsafe DocCenterWindow* get_Instance(DocCenterWindow* @__instance)
    {
        return @__instance;
    }

    /// <summary>
    /// Returns the doc center window handle cached in the static m_DisplayDocsWPFWindowHandle.
    /// </summary>
    internal static unsafe global::HWND__* get_DocCenterWPFWindow()
    {
        return m_DisplayDocsWPFWindowHandle;
    }

    /// <summary>
    /// Sets the static flag that records whether the doc center window is open;
    /// WinMssageHookDocCenter clears it on WM_DESTROY.
    /// </summary>
    internal static void set_DocFileCenterOpen(bool isRunning)
    {
        m_DocFileCenterOpen = isRunning;
    }

    internal static bool get_DocFileCenterOpen()
    {
        return m_DocFileCenterOpen;
    }

    /// <summary>
    /// Same hook shape as WinMssageHookAttachDlg, but for the doc center window. It has its own
    /// cache, QBDocWPFWindowRichIntID, and the doc center view model answers the ID query.
    /// </summary>
    internal static IntPtr WinMssageHookDocCenter(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
    {
        String strHapID = null;
        if (msg == 2 /* WM_DESTROY */)
        {
            // The open flag is cleared before the cleanup call, so any code reached from
            // DocFormClosedCleanUp already sees the center as closed.
            set_DocFileCenterOpen(false);
            DocFormClosedCleanUp();
        }
        else
        {
            if (QBDocWPFWindowRichIntID == 0)
                QBDocWPFWindowRichIntID = GetDocWindowsHapIdMessage();

            if (QBDocWPFWindowRichIntID == msg)
            {
                strHapID = DocCenterUI.ViewModel.DocCenterViewModel.Instance.GetHapID();

                if (strHapID != null && strHapID.Length > 0)
                {
                    System.Runtime.InteropServices.Marshal.Copy(strHapID.ToCharArray(), 0, lParam, strHapID.Length);
                }
            }
        }
        return IntPtr.Zero;
    }

    //
    // DocItem //
    // ====================
    internal static unsafe DocItem* set_DocItemWrapper(DocItem* @__instance, DocItemWrapper* @dItem)
    {
        *(IntPtr*)@__instance = new IntPtr(dItem);
        // Every DocItem accessor below reads the wrapper back from the first slot written here, so
        // this must run before any of them.
        return @__instance;
    }

    /// <summary>
    /// Frees the item's wrapper, and through it the GCHandle, when the first slot is non-null. The
    /// DocItem's own memory is not deleted here.
    /// </summary>
    internal static unsafe void DisposeDocItemWrapper(DocItem* @__instance)
    {
        DocItemWrapper* __ret = (DocItemWrapper*)*(IntPtr*)@__instance;
        if (__ret != null) Dispose(__ret, 1);
    }

    /// <summary>
    /// Unlike the collection overloads, __delete has no default here, so callers must pass it. With
    /// bit 0 set, the wrapper memory is released after its handle is freed.
    /// </summary>
    internal static unsafe void* Dispose(DocItemWrapper* @__instance, uint __delete)
    {
        DestroyDocItemWrapper(@__instance);
        if ((__delete & 1) != 0) delete((void*)@__instance);
        return @__instance;
    }

    /// <summary>
    /// The wrapper's first slot is the DocItemHandle, so the cast hands DestroyDocItem the handle
    /// directly.
    /// </summary>
    internal static unsafe void DestroyDocItemWrapper(DocItemWrapper* @__instance)
    {
        DestroyDocItem((DocItemHandle*)@__instance);
    }

    /// <summary>
    /// Each setter reads the wrapper pointer from the item's first slot and treats it as a handle.
    /// It takes the managed DocItem from Target and assigns a string built from the null-terminated
    /// native text; a null pointer stores an empty string.
    /// </summary>
    internal static unsafe void set_Description(DocItem* @__instance, char* value)
    {
        GetDocItem((DocItemHandle*)*(IntPtr*)@__instance).Description = new string(value);
    }

    /// <summary>
    /// Each getter follows the same path to the managed DocItem and converts its string with
    /// StringToChar.
    /// </summary>
    internal static unsafe char* get_Description(DocItem* @__instance)
    {
        return StringToChar(GetDocItem((DocItemHandle*)*(IntPtr*)@__instance).Description);
    }

    internal static unsafe void set_FileName(DocItem* @__instance, char* value)
    {
        GetDocItem((DocItemHandle*)*(IntPtr*)@__instance).FileName = new string(value);
    }

    internal static unsafe char* get_FileName(DocItem* @__instance)
    {
        return StringToChar(GetDocItem((DocItemHandle*)*(IntPtr*)@__instance).FileName);
    }

    internal static unsafe void set_Name(DocItem* @__instance, char* value)
    {
        GetDocItem((DocItemHandle*)*(IntPtr*)@__instance).Name = new string(value);
    }

    internal static unsafe char* get_Name(DocItem* @__instance)
    {
        return StringToChar(GetDocItem((DocItemHandle*)*(IntPtr*)@__instance).Name);
    }

    internal static unsafe void set_Title(DocItem* @__instance, char* value)
    {
        GetDocItem((DocItemHandle*)*(IntPtr*)@__instance).Title = new string(value);
    }

    internal static unsafe char* get_Title(DocItem* @__instance)
    {
        return StringToChar(GetDocItem((DocItemHandle*)*(IntPtr*)@__instance).Title);
    }

    internal static unsafe void set_AddedBy(DocItem* @__instance, char* value)
    {
        GetDocItem((DocItemHandle*)*(IntPtr*)@__instance).AddedBy = new string(value);
    }

    internal static unsafe char* get_AddedBy(DocItem* @__instance)
    {
        return StringToChar(GetDocItem((DocItemHandle*)*(IntPtr*)@__instance).AddedBy);
    }

    internal static unsafe void set_Size(DocItem* @__instance, char* value)
    {
        GetDocItem((DocItemHandle*)*(IntPtr*)@__instance).Size = new string(value);
    }

    internal static unsafe char* get_Size(DocItem* @__instance)
    {
        return StringToChar(GetDocItem((DocItemHandle*)*(IntPtr*)@__instance).Size);
    }

    internal static unsafe void set_Keywords(DocItem* @__instance, char* value)
    {
        GetDocItem((DocItemHandle*)*(IntPtr*)@__instance).Keywords = new string(value);
    }

    internal static unsafe char* get_Keywords(DocItem* @__instance)
    {
        return StringToChar(GetDocItem((DocItemHandle*)*(IntPtr*)@__instance).Keywords);
    }

    internal static unsafe void set_Comments(DocItem* @__instance, char* value)
    {
        GetDocItem((DocItemHandle*)*(IntPtr*)@__instance).Comments = new string(value);
    }

    internal static unsafe char* get_Comments(DocItem* @__instance)
    {
        return StringToChar(GetDocItem((DocItemHandle*)*(IntPtr*)@__instance).Comments);
    }

    internal static unsafe void set_FileLink(DocItem* @__instance, char* value)
    {
        GetDocItem((DocItemHandle*)*(IntPtr*)@__instance).FileLink = new string(value);
    }

    internal static unsafe char* get_FileLink(DocItem* @__instance)
    {
        return StringToChar(GetDocItem((DocItemHandle*)*(IntPtr*)@__instance).FileLink);
    }

    internal static unsafe void set_DateAttachedInSeconds(DocItem* @__instance, char* value)
    {
        GetDocItem((DocItemHandle*)*(IntPtr*)@__instance).DateAttachedInSeconds = new string(value);
    }

    internal static unsafe char* get_DateAttachedInSeconds(DocItem* @__instance)
    {
        return StringToChar(GetDocItem((DocItemHandle*)*(IntPtr*)@__instance).DateAttachedInSeconds);
    }

    internal static unsafe void set_ID(DocItem* @__instance, char* value)
    {
        GetDocItem((DocItemHandle*)*(IntPtr*)@__instance).ID = new string(value);
    }

    internal static unsafe char* get_ID(DocItem* @__instance)
    {
        return StringToChar(GetDocItem((DocItemHandle*)*(IntPtr*)@__instance).ID);
    }

    /// <summary>
    /// Boolean accessors pass the value straight through without conversion.
    /// </summary>
    internal static unsafe void set_IsChecked(DocItem* @__instance, bool value)
    {
        GetDocItem((DocItemHandle*)*(IntPtr*)@__instance).IsChecked = value;
    }

    internal static unsafe bool get_IsChecked(DocItem* @__instance)
    {
        return GetDocItem((DocItemHandle*)*(IntPtr*)@__instance).IsChecked;
    }

    internal static unsafe void set_IsLocallyAttached(DocItem* @__instance, bool value)
    {
        GetDocItem((DocItemHandle*)*(IntPtr*)@__instance).IsLocallyAttached = value;
    }

    internal static unsafe bool get_IsLocallyAttached(DocItem* @__instance)
    {
        return GetDocItem((DocItemHandle*)*(IntPtr*)@__instance).IsLocallyAttached;
    }

    /// <summary>
    /// Short values cross unchanged in both directions.
    /// </summary>
    internal static unsafe void set_EntityKind(DocItem* @__instance, short value)
    {
        GetDocItem((DocItemHandle*)*(IntPtr*)@__instance).EntityKind = value;
    }

    internal static unsafe short get_EntityKind(DocItem* @__instance)
    {
        return GetDocItem((DocItemHandle*)*(IntPtr*)@__instance).EntityKind;
    }

    internal static unsafe void set_EntityType(DocItem* @__instance, short value)
    {
        GetDocItem((DocItemHandle*)*(IntPtr*)@__instance).EntityType = value;
    }

    internal static unsafe short get_EntityType(DocItem* @__instance)
    {
        return GetDocItem((DocItemHandle*)*(IntPtr*)@__instance).EntityType;
    }

    /// <summary>
    /// The int widens to long without loss.
    /// </summary>
    internal static unsafe void set_EntityIdent(DocItem* @__instance, int value)
    {
        GetDocItem((DocItemHandle*)*(IntPtr*)@__instance).EntityIdent = (long)value;
    }

    /// <summary>
    /// In an unchecked context this cast keeps only the low 32 bits, so a stored 4294967297 comes
    /// back as 1 and 2147483648 comes back as -2147483648.
    /// </summary>
    internal static unsafe int get_EntityIdent(DocItem* @__instance)
    {
        return (int)GetDocItem((DocItemHandle*)*(IntPtr*)@__instance).EntityIdent;
    }

    internal static unsafe void set_IPPRecordID(DocItem* @__instance, char* value)
    {
        GetDocItem((DocItemHandle*)*(IntPtr*)@__instance).IPPRecordID = new string(value);
    }

    internal static unsafe char* get_IPPRecordID(DocItem* @__instance)
    {
        return StringToChar(GetDocItem((DocItemHandle*)*(IntPtr*)@__instance).IPPRecordID);
    }

    internal static unsafe void set_IsAttached(DocItem* @__instance, bool value)
    {
        GetDocItem((DocItemHandle*)*(IntPtr*)@__instance).IsAttached = value;
    }

    internal static unsafe bool get_IsAttached(DocItem* @__instance)
    {
        return GetDocItem((DocItemHandle*)*(IntPtr*)@__instance).IsAttached;
    }

    internal static unsafe void set_AttachedTo(DocItem* @__instance, char* value)
    {
        GetDocItem((DocItemHandle*)*(IntPtr*)@__instance).AttachedTo = new string(value);
    }

    internal static unsafe char* get_AttachedTo(DocItem* @__instance)
    {
        return StringToChar(GetDocItem((DocItemHandle*)*(IntPtr*)@__instance).AttachedTo);
    }

    internal static unsafe void set_SizeNumeric(DocItem* @__instance, int value)
    {
        GetDocItem((DocItemHandle*)*(IntPtr*)@__instance).SizeNumeric = (long)value;
    }

    /// <summary>
    /// SizeNumeric is stored as long like EntityIdent, so any value above int.MaxValue loses its
    /// high bits on the way out.
    /// </summary>
    internal static unsafe int get_SizeNumeric(DocItem* @__instance)
    {
        return (int)GetDocItem((DocItemHandle*)*(IntPtr*)@__instance).SizeNumeric;
    }

    internal static unsafe void set_UpdateID(DocItem* @__instance, char* Value)
    {
        GetDocItem((DocItemHandle*)*(IntPtr*)@__instance).UpdateID = new string(Value);
    }

    internal static unsafe char* get_UpdateID(DocItem* @__instance)
    {
        return StringToChar(GetDocItem((DocItemHandle*)*(IntPtr*)@__instance).UpdateID);
    }

    /// <summary>
    /// Allocates an empty handle for a DocItem wrapper. SetDocItem must set the target before the
    /// accessors run; otherwise GetDocItem returns null and the member access throws
    /// NullReferenceException.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe DocItemHandle* AllocDocItemHandle(DocItemHandle* @__instance)
    {
        IntPtr _handle = (IntPtr)GCHandle.Alloc(null);
        *(IntPtr*)@__instance = _handle;
        return @__instance;
    }

    /// <summary>
    /// Frees the item's handle and zeroes it; after that, any accessor on the item fails at the
    /// GCHandle conversion.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void DestroyDocItem(DocItemHandle* @__instance)
    {
        IntPtr _handle = *(IntPtr*)@__instance;
        GCHandle _ptr = (GCHandle)_handle;
        _ptr.Free();
        *(IntPtr*)@__instance = IntPtr.Zero;
    }

    /// <summary>
    /// Points the handle at the managed item, which the native item then keeps reachable until
    /// DestroyDocItem runs.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe DocItemHandle* SetDocItem(DocItemHandle* @__instance, DocCenterUI.ViewModel.DocItem @value)
    {
        IntPtr _handle = *(IntPtr*)@__instance;
        GCHandle _ptr = (GCHandle)_handle;
        _ptr.Target = @value;
        return @__instance;
    }

    /// <summary>
    /// Reads the handle from the wrapper's first slot and returns its Target as a DocItem; a target
    /// of any other type throws InvalidCastException.
    /// </summary>
    internal static unsafe DocCenterUI.ViewModel.DocItem GetDocItem(DocItemHandle* @__instance)
    {
        IntPtr _handle = *(IntPtr*)@__instance;
        GCHandle _ptr = (GCHandle)_handle;
        return (DocCenterUI.ViewModel.DocItem)_ptr.Target;
    }

    //
    // DocItemCollection //
    // ====================
    internal static unsafe void DestroyDocItemCollection(DocItemCollection* @__instance)
    {
        // The collection's first slot holds its wrapper. When it is set, Dispose frees the list
        // handle and deletes the wrapper, leaving the collection's own memory to the caller.
        DocItemCollectionWrapper* __ret = (DocItemCollectionWrapper*)*(IntPtr*)@__instance;
        if (__ret != null) Dispose(__ret, 1);
    }

    internal static unsafe void* Dispose(DocItemCollectionWrapper* @__instance, uint __delete)
    {
        DestroyDocItemCollectionWrapper(@__instance);
        if ((__delete & 1) != 0) delete((void*)@__instance);
        return @__instance;
    }

    /// <summary>
    /// The wrapper and the list handle share the first slot, so the handle is freed directly.
    /// </summary>
    internal static unsafe void DestroyDocItemCollectionWrapper(DocItemCollectionWrapper* @__instance)
    {
        DestroyList((DocItemListHandle*)@__instance);
    }

    /// <summary>
    /// Two lookups run here: the collection's slot leads to the managed list, and the item's
    /// wrapper leads to the managed DocItem, which is then appended. No duplicate check is made at
    /// this point.
    /// </summary>
    internal static unsafe void Add(DocItemCollection* @__instance, DocItem* pItem)
    {
        GetManagedList((DocItemListHandle*)*(IntPtr*)@__instance).Add(GetManagedDocItem((DocItemHandle*)get_DocItemWrapper(pItem)));
    }

    /// <summary>
    /// IList.Remove drops the first element equal to the item and returns false when none matches;
    /// that result is discarded, so removing an absent item does nothing.
    /// </summary>
    internal static unsafe void Remove(DocItemCollection* @__instance, DocItem* pItem)
    {
        GetManagedList((DocItemListHandle*)*(IntPtr*)@__instance).Remove(GetManagedDocItem((DocItemHandle*)get_DocItemWrapper(pItem)));
    }

    internal static unsafe void RemoveAt(DocItemCollection* @__instance, int index)
    {
        // Out-of-range indexes are ignored instead of raising ArgumentOutOfRangeException. With
        // Count 3, index 3 or -1 leaves the list untouched, while index 2 removes the last
        // element.
        if (index >= 0 && index < get_Count(@__instance))
        {
            GetManagedList((DocItemListHandle*)*(IntPtr*)@__instance).RemoveAt(index);
        }
    }

    internal static unsafe void Clear(DocItemCollection* @__instance)
    {
        GetManagedList((DocItemListHandle*)*(IntPtr*)@__instance).Clear();
    }

    /// <summary>
    /// Count is read from the managed list on every call, so it reflects changes made on the
    /// managed side as well.
    /// </summary>
    internal static unsafe int get_Count(DocItemCollection* @__instance)
    {
        return GetManagedList((DocItemListHandle*)*(IntPtr*)@__instance).Count;
    }

    /// <summary>
    /// Second dereference step: the argument is the wrapper address read from a collection, and the
    /// first slot of that wrapper holds the list handle's IntPtr.
    /// </summary>
    internal static unsafe IList<DocCenterUI.ViewModel.DocItem> GetManagedList(DocItemListHandle* @__instance)
    {
        IntPtr _handle = *(IntPtr*)@__instance;
        GCHandle _ptr = (GCHandle)_handle;
        return (IList<DocCenterUI.ViewModel.DocItem>)_ptr.Target;
    }

    /// <summary>
    /// Performs the same lookup as GetDocItem; Add and Remove resolve their items through this one.
    /// </summary>
    internal static unsafe DocCenterUI.ViewModel.DocItem GetManagedDocItem(DocItemHandle* @__instance)
    {
        IntPtr _handle = *(IntPtr*)@__instance;
        GCHandle _ptr = (GCHandle)_handle;
        return (DocCenterUI.ViewModel.DocItem)_ptr.Target;
    }

    //
    // DocRecommendation //
    // ====================
    internal static unsafe DocRecommendation* set_RecommendationWrapper(DocRecommendation* @__instance, DocRecommendationWrapper* @pWrapper)
    {
        *(IntPtr*)@__instance = new IntPtr(pWrapper);
        // Stores the recommendation wrapper address in the first slot, where every recommendation
        // accessor reads it.
        return @__instance;
    }

    /// <summary>
    /// Frees the recommendation's wrapper and its handle when the slot is non-null.
    /// </summary>
    internal static unsafe void DisposeRecommendationWrapper(DocRecommendation* @__instance)
    {
        DocRecommendationWrapper* __ret = (DocRecommendationWrapper*)*(IntPtr*)@__instance;
        if (__ret != null) Dispose(__ret, 1);
    }

    /// <summary>
    /// __delete has no default here; with bit 0 set, the wrapper's memory is released after its
    /// handle is freed.
    /// </summary>
    internal static unsafe void* Dispose(DocRecommendationWrapper* @__instance, uint __delete)
    {
        DestroyRecommendationWrapper(@__instance);
        if ((__delete & 1) != 0) delete((void*)@__instance);
        return @__instance;
    }

    internal static unsafe void DestroyRecommendationWrapper(DocRecommendationWrapper* @__instance)
    {
        DestroyRecommendation((DocRecommendationHandle*)@__instance);
    }

    /// <summary>
    /// Recommendation accessors follow the DocItem pattern: first slot, wrapper treated as a
    /// handle, managed DocRecommendation from Target, and a new string built from the native text.
    /// </summary>
    internal static unsafe void set_HeaderTitle(DocRecommendation* @__instance, char* value)
    {
        GetRecommendation((DocRecommendationHandle*)*(IntPtr*)@__instance).HeaderTitle = new string(value);
    }

    internal static unsafe char* get_HeaderTitle(DocRecommendation* @__instance)
    {
        return StringToChar(GetRecommendation((DocRecommendationHandle*)*(IntPtr*)@__instance).HeaderTitle);
    }

    internal static unsafe void set_HeaderSubTitle(DocRecommendation* @__instance, char* value)
    {
        GetRecommendation((DocRecommendationHandle*)*(IntPtr*)@__instance).HeaderSubTitle = new string(value);
    }

    internal static unsafe char* get_HeaderSubTitle(DocRecommendation* @__instance)
    {
        return StringToChar(GetRecommendation((DocRecommendationHandle*)*(IntPtr*)@__instance).HeaderSubTitle);
    }

    internal static unsafe void set_RTitle(DocRecommendation* @__instance, char* value)
    {
        GetRecommendation((DocRecommendationHandle*)*(IntPtr*)@__instance).RTitle = new string(value);
    }

    internal static unsafe char* get_RTitle(DocRecommendation* @__instance)
    {
        return StringToChar(GetRecommendation((DocRecommendationHandle*)*(IntPtr*)@__instance).RTitle);
    }

    internal static unsafe void set_RTitleAction(DocRecommendation* @__instance, char* value)
    {
        GetRecommendation((DocRecommendationHandle*)*(IntPtr*)@__instance).RTitleAction = new string(value);
    }

    internal static unsafe char* get_RTitleAction(DocRecommendation* @__instance)
    {
        return StringToChar(GetRecommendation((DocRecommendationHandle*)*(IntPtr*)@__instance).RTitleAction);
    }

    internal static unsafe void set_RSuggestion(DocRecommendation* @__instance, char* value)
    {
        GetRecommendation((DocRecommendationHandle*)*(IntPtr*)@__instance).RSuggestion = new string(value);
    }

    internal static unsafe char* get_RSuggestion(DocRecommendation* @__instance)
    {
        return StringToChar(GetRecommendation((DocRecommendationHandle*)*(IntPtr*)@__instance).RSuggestion);
    }

    internal static unsafe void set_RUsageInterpretation(DocRecommendation* @__instance, char* value)
    {
        GetRecommendation((DocRecommendationHandle*)*(IntPtr*)@__instance).RUsageInterpretation = new string(value);
    }

    internal static unsafe char* get_RUsageInterpretation(DocRecommendation* @__instance)
    {
        return StringToChar(GetRecommendation((DocRecommendationHandle*)*(IntPtr*)@__instance).RUsageInterpretation);
    }

    /// <summary>
    /// Visibility and height values also travel as strings; no parsing or validation happens on
    /// this side.
    /// </summary>
    internal static unsafe void set_RUsageInterpretation_Visibility(DocRecommendation* @__instance, char* value)
    {
        GetRecommendation((DocRecommendationHandle*)*(IntPtr*)@__instance).RUsageInterpretation_Visibility = new string(value);
    }

    internal static unsafe char* get_RUsageInterpretation_Visibility(DocRecommendation* @__instance)
    {
        return StringToChar(GetRecommendation((DocRecommendationHandle*)*(IntPtr*)@__instance).RUsageInterpretation_Visibility);
    }

    internal static unsafe void set_RUsageInterpretation_Height(DocRecommendation* @__instance, char* value)
    {
        GetRecommendation((DocRecommendationHandle*)*(IntPtr*)@__instance).RUsageInterpretation_Height = new string(value);
    }

    internal static unsafe char* get_RUsageInterpretation_Height(DocRecommendation* @__instance)
    {
        return StringToChar(GetRecommendation((DocRecommendationHandle*)*(IntPtr*)@__instance).RUsageInterpretation_Height);
    }

    internal static unsafe void set_RBulletText1(DocRecommendation* @__instance, char* value)
    {
        GetRecommendation((DocRecommendationHandle*)*(IntPtr*)@__instance).RBulletText1 = new string(value);
    }

    internal static unsafe char* get_RBulletText1(DocRecommendation* @__instance)
    {
        return StringToChar(GetRecommendation((DocRecommendationHandle*)*(IntPtr*)@__instance).RBulletText1);
    }

    internal static unsafe void set_RBulletText2(DocRecommendation* @__instance, char* value)
    {
        GetRecommendation((DocRecommendationHandle*)*(IntPtr*)@__instance).RBulletText2 = new string(value);
    }

    internal static unsafe char* get_RBulletText2(DocRecommendation* @__instance)
    {
        return StringToChar(GetRecommendation((DocRecommendationHandle*)*(IntPtr*)@__instance).RBulletText2);
    }

    internal static unsafe void set_RBulletText3(DocRecommendation* @__instance, char* value)
    {
        GetRecommendation((DocRecommendationHandle*)*(IntPtr*)@__instance).RBulletText3 = new string(value);
    }

    internal static unsafe char* get_RBulletText3(DocRecommendation* @__instance)
    {
        return StringToChar(GetRecommendation((DocRecommendationHandle*)*(IntPtr*)@__instance).RBulletText3);
    }

    internal static unsafe void set_RAction(DocRecommendation* @__instance, char* value)
    {
        GetRecommendation((DocRecommendationHandle*)*(IntPtr*)@__instance).RAction = new string(value);
    }

    internal static unsafe char* get_RAction(DocRecommendation* @__instance)
    {
        return StringToChar(GetRecommendation((DocRecommendationHandle*)*(IntPtr*)@__instance).RAction);
    }

    internal static unsafe void set_RButtonText(DocRecommendation* @__instance, char* value)
    {
        GetRecommendation((DocRecommendationHandle*)*(IntPtr*)@__instance).RButtonText = new string(value);
    }

    internal static unsafe char* get_RButtonText(DocRecommendation* @__instance)
    {
        return StringToChar(GetRecommendation((DocRecommendationHandle*)*(IntPtr*)@__instance).RButtonText);
    }

    internal static unsafe void set_RButtonLabelText(DocRecommendation* @__instance, char* value)
    {
        GetRecommendation((DocRecommendationHandle*)*(IntPtr*)@__instance).RButtonLabelText = new string(value);
    }

    internal static unsafe char* get_RButtonLabelText(DocRecommendation* @__instance)
    {
        return StringToChar(GetRecommendation((DocRecommendationHandle*)*(IntPtr*)@__instance).RButtonLabelText);
    }

    internal static unsafe void set_ATitleAction(DocRecommendation* @__instance, char* value)
    {
        GetRecommendation((DocRecommendationHandle*)*(IntPtr*)@__instance).ATitleAction = new string(value);
    }

    internal static unsafe char* get_ATitleAction(DocRecommendation* @__instance)
    {
        return StringToChar(GetRecommendation((DocRecommendationHandle*)*(IntPtr*)@__instance).ATitleAction);
    }

    internal static unsafe void set_ATitle(DocRecommendation* @__instance, char* value)
    {
        GetRecommendation((DocRecommendationHandle*)*(IntPtr*)@__instance).ATitle = new string(value);
    }

    internal static unsafe char* get_ATitle(DocRecommendation* @__instance)
    {
        return StringToChar(GetRecommendation((DocRecommendationHandle*)*(IntPtr*)@__instance).ATitle);
    }

    internal static unsafe void set_ABulletText1(DocRecommendation* @__instance, char* value)
    {
        GetRecommendation((DocRecommendationHandle*)*(IntPtr*)@__instance).ABulletText1 = new string(value);
    }

    internal static unsafe char* get_ABulletText1(DocRecommendation* @__instance)
    {
        return StringToChar(GetRecommendation((DocRecommendationHandle*)*(IntPtr*)@__instance).ABulletText1);
    }

    internal static unsafe void set_ABulletText2(DocRecommendation* @__instance, char* value)
    {
        GetRecommendation((DocRecommendationHandle*)*(IntPtr*)@__instance).ABulletText2 = new string(value);
    }

    internal static unsafe char* get_ABulletText2(DocRecommendation* @__instance)
    {
        return StringToChar(GetRecommendation((DocRecommendationHandle*)*(IntPtr*)@__instance).ABulletText2);
    }

    internal static unsafe void set_ABulletText3(DocRecommendation* @__instance, char* value)
    {
        GetRecommendation((DocRecommendationHandle*)*(IntPtr*)@__instance).ABulletText3 = new string(value);
    }

    internal static unsafe char* get_ABulletText3(DocRecommendation* @__instance)
    {
        return StringToChar(GetRecommendation((DocRecommendationHandle*)*(IntPtr*)@__instance).ABulletText3);
    }

    internal static unsafe void set_AAction(DocRecommendation* @__instance, char* value)
    {
        GetRecommendation((DocRecommendationHandle*)*(IntPtr*)@__instance).AAction = new string(value);
    }

    internal static unsafe char* get_AAction(DocRecommendation* @__instance)
    {
        return StringToChar(GetRecommendation((DocRecommendationHandle*)*(IntPtr*)@__instance).AAction);
    }

    internal static unsafe void set_AButtonText(DocRecommendation* @__instance, char* value)
    {
        GetRecommendation((DocRecommendationHandle*)*(IntPtr*)@__instance).AButtonText = new string(value);
    }

    internal static unsafe char* get_AButtonText(DocRecommendation* @__instance)
    {
        return StringToChar(GetRecommendation((DocRecommendationHandle*)*(IntPtr*)@__instance).AButtonText);
    }

    internal static unsafe void set_AButtonLabelText(DocRecommendation* @__instance, char* value)
    {
        GetRecommendation((DocRecommendationHandle*)*(IntPtr*)@__instance).AButtonLabelText = new string(value);
    }

    internal static unsafe char* get_AButtonLabelText(DocRecommendation* @__instance)
    {
        return StringToChar(GetRecommendation((DocRecommendationHandle*)*(IntPtr*)@__instance).AButtonLabelText);
    }

    internal static unsafe void set_RUsageStatistics_OD(DocRecommendation* @__instance, char* value)
    {
        GetRecommendation((DocRecommendationHandle*)*(IntPtr*)@__instance).RUsageStatistics_OD = new string(value);
    }

    internal static unsafe char* get_RUsageStatistics_OD(DocRecommendation* @__instance)
    {
        return StringToChar(GetRecommendation((DocRecommendationHandle*)*(IntPtr*)@__instance).RUsageStatistics_OD);
    }

    internal static unsafe void set_RUsageStatistics_SD(DocRecommendation* @__instance, char* value)
    {
        GetRecommendation((DocRecommendationHandle*)*(IntPtr*)@__instance).RUsageStatistics_SD = new string(value);
    }

    internal static unsafe char* get_RUsageStatistics_SD(DocRecommendation* @__instance)
    {
        return StringToChar(GetRecommendation((DocRecommendationHandle*)*(IntPtr*)@__instance).RUsageStatistics_SD);
    }

    /// <summary>
    /// Frees the recommendation handle and zeroes its slot so the freed value cannot be converted
    /// again without throwing.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void DestroyRecommendation(DocRecommendationHandle* @__instance)
    {
        IntPtr _handle = *(IntPtr*)@__instance;
        GCHandle _ptr = (GCHandle)_handle;
        _ptr.Free();
        *(IntPtr*)@__instance = IntPtr.Zero;
    }

    /// <summary>
    /// Returns the handle's Target as a DocRecommendation; a null target makes the accessors throw
    /// NullReferenceException on member access.
    /// </summary>
    internal static unsafe DocCenterUI.ViewModel.DocRecommendation GetRecommendation(DocRecommendationHandle* @__instance)
    {
        IntPtr _handle = *(IntPtr*)@__instance;
        GCHandle _ptr = (GCHandle)_handle;
        return (DocCenterUI.ViewModel.DocRecommendation)_ptr.Target;
    }

    //
    // IPN Reconcile //
    // ====================
    internal static unsafe global::HWND__* get_MainWindow(IPNReconcileFormWindow* @__instance)
    {
        // Reads the form's first slot as its window handle.
        return (global::HWND__*)*(global::System.IntPtr*)@__instance;
    }

    internal static unsafe IPNReconcileFormWindow* get_Instance(IPNReconcileFormWindow* @__instance)
    {
        return @__instance;
    }

    /// <summary>
    /// Builds a WPF window for the URL and hands it the native parent through QBParent. Its
    /// position and size come from the given ints converted to double. The parent handle passed in
    /// is returned unchanged.
    /// </summary>
    internal static unsafe global::HWND__* DisplyIPNReconcileForm(global::HWND__* parent, int x, int y, int width, int height, char* url)
    {
        IPNReconcileForm.IPNReconcileWPFWindow wpfWindow = null;
        String strURL = null;

        wpfWindow = null;
        // new string copies the URL, so the native buffer only has to stay valid during this call.
        strURL = new string(url);
        wpfWindow = new IPNReconcileForm.IPNReconcileWPFWindow(strURL);
        if (wpfWindow != null)
        {
            IntPtr ptrParent = new IntPtr(parent);

            wpfWindow.QBParent = ptrParent;
            wpfWindow.Left = (double)x;
            wpfWindow.Top = (double)y;
            wpfWindow.Width = (double)width;
            wpfWindow.Height = (double)height;

            // ShowDialog runs a nested message loop, so this method returns only after the form
            // has been closed.
            bool? retDialog = wpfWindow.ShowDialog();
        }

        return parent;
    }

    // LeadCenterFormWndHelpers //
    // =========================
    internal static unsafe LeadItemCollection* set_LeadItems(LeadItemCollection* @__instance, LeadItemCollectionWrapper* @pWrapper)
    {
        *(global::System.IntPtr*)@__instance = new global::System.IntPtr(pWrapper);
        // Same slot assignment as set_PaymentItems, but for the lead collection.
        return @__instance;
    }

    /// <summary>
    /// Reads a lead item's first slot as its wrapper pointer; the next two getters do the same for
    /// converted leads and for the convert-customer event args.
    /// </summary>
    internal static unsafe LeadItemWrapper* get_LeadModelItem(LeadItem* @__instance)
    {
        return (LeadItemWrapper*)*(global::System.IntPtr*)@__instance;
    }

    internal static unsafe ConvertedLeadItemWrapper* get_ConvertedLeadModelItem(ConvertedLeadModel* @__instance)
    {
        return (ConvertedLeadItemWrapper*)*(global::System.IntPtr*)@__instance;
    }

    internal static unsafe ConvertCustomerCommandEventArgsWrapper* get_handler(ConvertCustomerCommandEventArgs* @__instance)
    {
        return (ConvertCustomerCommandEventArgsWrapper*)*(global::System.IntPtr*)@__instance;
    }

    /// <summary>
    /// Reads the lead view model's first slot as its collection pointer; DisposeLeadItemsVector
    /// reads the same slot.
    /// </summary>
    internal static unsafe LeadItemCollection* get_LeadItems(LeadCenterViewModel* @__instance)
    {
        return (LeadItemCollection*)*(global::System.IntPtr*)@__instance;
    }

    /// <summary>
    /// Allocates an empty list handle in the wrapper's first slot; a list has to be set as its
    /// target before the handle is used.
    /// </summary>
    internal static unsafe LeadItemCollectionWrapper* LeadItemCollectionWrapper(LeadItemCollectionWrapper* @__instance)
    {
        AllocLeadItemListHandle((LeadItemListHandle*)@__instance);
        return @__instance;
    }

    /// <summary>
    /// Disposes the lead collection held in the view model's first slot when that slot is set.
    /// </summary>
    internal static unsafe void DisposeLeadItemsVector(LeadCenterViewModel* @__instance)
    {
        LeadItemCollection* __ret = (LeadItemCollection*)*(global::System.IntPtr*)@__instance;
        if (__ret != null) Dispose(__ret, 1);
    }

    /// <summary>
    /// Runs deleteLeadItemCollection on the collection first, then releases the collection's memory
    /// if bit 0 of __delete is set.
    /// </summary>
    internal static unsafe void* Dispose(LeadItemCollection* @__instance, uint __delete = 1)
    {
        deleteLeadItemCollection(@__instance);
        if ((__delete & 1) != 0) delete((void*)@__instance);
        return @__instance;
    }

    internal static unsafe void DoViewRefreshWrapper(LeadCenterViewModel* @__instance)
    {
        global::LeadCenter.ViewModel.LeadCenterViewModel.Instance.DoViewRefresh();
    }

    /// <summary>
    /// Frees the lead events wrapper stored in the first slot, if there is one, with the delete bit
    /// set.
    /// </summary>
    internal static unsafe void DisposeLeadViewModelDelegate(LeadCenterViewModelEventWrapper* @__instance)
    {
        LeadViewModelEventsWrapper* __ret = (LeadViewModelEventsWrapper*)*(global::System.IntPtr*)@__instance;
        if (__ret != null) Dispose(__ret, 1);
    }

    internal static unsafe void* Dispose(LeadViewModelEventsWrapper* @__instance, uint __delete = 1)
    {
        DestroyLeadViewModelEventsWrapper(@__instance);
        if ((__delete & 1) != 0) delete((void*)@__instance);
        return @__instance;
    }

    /// <summary>
    /// The wrapper is cast to MetaDataCommandEventHandlerHandle*, the handle held in its first
    /// slot, and deleteMetaDataCommandEventHandle frees it.
    /// </summary>
    internal static unsafe void DestroyLeadViewModelEventsWrapper(LeadViewModelEventsWrapper* @__instance)
    {
        deleteMetaDataCommandEventHandle((MetaDataCommandEventHandlerHandle*)@__instance);
    }

    /// <summary>
    /// Lead counterpart of AllocDocItemListHandle: an empty Normal handle is stored until a list
    /// becomes its target.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe LeadItemListHandle* AllocLeadItemListHandle(LeadItemListHandle* @__instance)
    {
        {
            global::System.IntPtr _handle = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(null);
            *(global::System.IntPtr*)@__instance = _handle;
        }
        return @__instance;
    }

    /// <summary>
    /// Frees the lead list handle and zeroes its slot; a second call would find zero and throw on
    /// the GCHandle conversion.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void DestroyList(LeadItemListHandle* @__instance)
    {
        {
            global::System.IntPtr _handle = *(global::System.IntPtr*)@__instance;
            global::System.Runtime.InteropServices.GCHandle _ptr = (global::System.Runtime.InteropServices.GCHandle)_handle;
            _ptr.Free();
            *(global::System.IntPtr*)@__instance = global::System.IntPtr.Zero;
        }
    }
}
