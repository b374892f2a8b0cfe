/*
 * Connects native code to managed lead, document center and payment center objects through
 * pointer-sized slots at the start of native structs. A managed object is reached through a
 * GCHandle in that slot. A create function allocates a handle with no target, a from function sets
 * the target, a getImpl function reads and casts it back, and a delete function frees the handle
 * and zeroes the slot, so calls must follow that order. A native wrapper is torn down by reading
 * its pointer from the owner's first field and calling a delete that takes flags: it runs the
 * wrapper's cleanup and frees its memory when bit 0 is set. Other functions forward values and
 * window messages to singleton view models and to the lead request object from LeadCenterFactory,
 * while static fields hold running state and cached message ids.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;
using LeadCenter.Interfaces;
using LeadCenter.Model;
using SetUp;

internal unsafe partial class Module1
{
    [DebuggerStepThrough]
    internal static LeadItemCollectionHandle* fromLeadItemCollection(LeadItemCollectionHandle* ret, IList<LeadCenter.ViewModel.LeadItem> value)
    {
        // The first slot at ret must already hold a handle made by the matching create call; a zero
        // or freed value makes this cast fail. The handle is reused and only its target is
        // replaced, so native code keeps the same slot.
        GCHandle l_GCHandle = (GCHandle)(*(IntPtr*)ret);
        l_GCHandle.Target = value;
        return ret;
    }

    /// <summary>
    /// Pairs with deleteLeadItemHandle. Calling create twice on the same slot overwrites the first
    /// handle value, and that handle can then no longer be freed through the slot.
    /// </summary>
    [DebuggerStepThrough]
    internal static LeadItemHandle* createLeadItemHandle(LeadItemHandle* ret)
    {
        // Allocating with a null target gives native code a handle slot before any managed object
        // exists; a later from call fills it. The handle is stored at pointer width.
        IntPtr handlePtr = (IntPtr)GCHandle.Alloc(null);
        *(IntPtr*)ret = handlePtr;
        return ret;
    }

    /// <summary>
    /// Frees the handle and writes zero back into the slot. A second delete on the same slot casts
    /// IntPtr.Zero to GCHandle, which throws, so each slot must be deleted exactly once.
    /// </summary>
    [DebuggerStepThrough]
    internal static void deleteLeadItemHandle(LeadItemHandle* lItem)
    {
        GCHandle l_GCHandle = (GCHandle)(*(IntPtr*)lItem);
        l_GCHandle.Free();
        *(IntPtr*)lItem = IntPtr.Zero;
    }

    /// <summary>
    /// Sets the target of the handle already in the slot. The default handle type keeps the
    /// LeadItem reachable until the slot is deleted or given a new target.
    /// </summary>
    [DebuggerStepThrough]
    internal static LeadItemHandle* fromLeadItem(LeadItemHandle* ret, LeadCenter.ViewModel.LeadItem value)
    {
        GCHandle l_GCHandle = (GCHandle)(*(IntPtr*)ret);
        l_GCHandle.Target = value;
        return ret;
    }

    /// <summary>
    /// Same create step as for lead items, for the slot that later holds the event sink set by
    /// fromLeadViewModelEvents.
    /// </summary>
    [DebuggerStepThrough]
    internal static MetaDataCommandEventHandlerHandle* createMetaDataCommandEventHandle(MetaDataCommandEventHandlerHandle* ret)
    {
        IntPtr handlePtr = (IntPtr)GCHandle.Alloc(null);
        *(IntPtr*)ret = handlePtr;
        return ret;
    }

    /// <summary>
    /// Frees the event sink's handle and zeroes the slot. As with lead items, the slot must hold a
    /// live handle, so this runs once per create.
    /// </summary>
    [DebuggerStepThrough]
    internal static void deleteMetaDataCommandEventHandle(MetaDataCommandEventHandlerHandle* lItem)
    {
        GCHandle l_GCHandle = (GCHandle)(*(IntPtr*)lItem);
        l_GCHandle.Free();
        *(IntPtr*)lItem = IntPtr.Zero;
    }

    /// <summary>
    /// Stores a LeadViewModelEvents object in a slot made by createMetaDataCommandEventHandle. The
    /// sink then stays reachable from the handle until deleteMetaDataCommandEventHandle frees it.
    /// </summary>
    [DebuggerStepThrough]
    internal static MetaDataCommandEventHandlerHandle* fromLeadViewModelEvents(MetaDataCommandEventHandlerHandle* ret, LeadViewModelEvents value)
    {
        GCHandle l_GCHandle = (GCHandle)(*(IntPtr*)ret);
        l_GCHandle.Target = value;
        return ret;
    }

    internal static HWND__* GetHandle(LeadCenterWindow* ret)
    {
        // The first slot of the native window object is read as its window handle; this assumes
        // that field sits at offset zero.
        return (HWND__*)*(IntPtr*)ret;
    }

    /// <summary>
    /// Builds a managed copy of a zero-terminated UTF-16 string. Characters are read up to the
    /// first zero, so every native buffer passed here must be terminated.
    /// </summary>
    internal static string toString(char* value)
    {
        return new String(value);

    }

    internal static LeadCenterWindow* TestString(LeadCenterWindow* wnd)
    {
        return wnd;

    }

    /// <summary>
    /// Creates and shows a new setup window on each call and passes the native parent through
    /// QBParent. The value returned is the parent handle that came in, not a handle to the new
    /// window.
    /// </summary>
    internal static HWND__* Show(HWND__* parent, int x, int y, int width, int height)
    {
        SetupWindowMain setupMainWnd = null;
        setupMainWnd = new SetupWindowMain(false);
        IntPtr parentPtr = new IntPtr(parent);
        setupMainWnd.QBParent = parentPtr;
        setupMainWnd.Show();

        return parent;
    }

    /// <summary>
    /// Gets the request object from the factory and asks it to refresh contacts for recNum. The
    /// contacts it writes back through the ref argument are not passed on; only the bool result
    /// returns to native code, marshalled as one byte.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool RefreshMoreContacts(int recNum)
    {
        bool retVal;
        LeadCenter.Interfaces.ILeadRequest leadRequestIface = null;
        object moreContacts = null;

        leadRequestIface = LeadCenter.Model.LeadCenterFactory.GetLeadRequest();
        retVal = leadRequestIface.RefreshMoreContacts(recNum, ref moreContacts);

        return retVal;
    }
    /// <summary>
    /// Forwards the record number to the factory's request object and returns nothing to native
    /// code.
    /// </summary>
    internal static void UnConvertLead(int recNum)
    {
        LeadCenter.Interfaces.ILeadRequest leadRequestIface = null;

        leadRequestIface = LeadCenter.Model.LeadCenterFactory.GetLeadRequest();
        leadRequestIface.UnConvertLead(recNum);
    }
    /// <summary>
    /// Writes the shared mIsRunning flag. GetLeadCenterState reads it, and WM_DESTROY in
    /// HandleCopyData also sets it to false.
    /// </summary>
    internal static void SetLeadCenterState([MarshalAs(UnmanagedType.U1)] bool isRunning)
    {
        mIsRunning = isRunning;

    }

    /// <summary>
    /// Returns the flag last written by SetLeadCenterState or cleared on WM_DESTROY, marshalled as
    /// a single byte.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool GetLeadCenterState()
    {
        bool retVal = mIsRunning;

        return retVal;
    }

    /// <summary>
    /// Window hook for the lead center window. It reacts to focus, destroy and system key messages,
    /// and it answers a message id fetched at run time by writing the HapID text into lParam. It
    /// always returns zero and never sets handled.
    /// </summary>
    internal static IntPtr HandleCopyData(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
    {

        // Standard Win32 message ids, defined locally because only this hook uses them.
        const int WM_DESTROY = 0x0002;
        const int WM_SETFOCUS = 0x0007;
        const int WM_KILLFOCUS = 0x0008;
        const int WM_SYSKEYDOWN = 0x0104;
        const int WM_SYSCHAR = 0x0106;
        // Stays null unless the message matches the cached HapID message id.
        string leadsWindowsHapID = null;

        switch (msg)
        {
            // Focus arriving on this window and system key presses both raise
            // RaiseSetFocusOnParent on the view model singleton. Lost focus and system characters
            // are matched but do nothing.
            case WM_SETFOCUS:
                LeadCenter.ViewModel.LeadCenterViewModel.Instance.RaiseSetFocusOnParent();
                break;
            case WM_KILLFOCUS:
                break;
            // The order matters: the report state is saved through HandleDestroy while the center
            // still counts as running, then the flag is cleared, then the lock is released.
            case WM_DESTROY:
                HandleDestroy();
                mIsRunning = false;
                ReleaseLock();
                break;
            case WM_SYSKEYDOWN:
                LeadCenter.ViewModel.LeadCenterViewModel.Instance.RaiseSetFocusOnParent();
                break;
            case WM_SYSCHAR:
                break;
            default:
                // A stored value of zero means no id has been fetched yet, so the id is fetched
                // lazily on the first message that reaches the default branch. If
                // GetLeadWindowsHapIdMessage itself returns zero, the fetch is repeated on every
                // later unmatched message.
                if (mLeadWindowsHapIdMessage == 0)
                {
                    mLeadWindowsHapIdMessage = GetLeadWindowsHapIdMessage();
                }

                // Compares against the cached id. For example, once the id is cached as 0xC123,
                // only msg 0xC123 gets an answer, and every other unmatched message falls through
                // untouched.
                if (mLeadWindowsHapIdMessage == msg)
                {
                    leadsWindowsHapID = LeadCenter.ViewModel.LeadCenterViewModel.Instance.getHapID();
                    // A null or empty HapID writes nothing, so the buffer at lParam keeps whatever
                    // the sender put in it.
                    if (leadsWindowsHapID != null && leadsWindowsHapID.Length > 0)
                    {
                        // Copies exactly Length UTF-16 characters into the buffer at lParam and
                        // writes no terminating zero. The sender's buffer must therefore hold at
                        // least that many characters and supply its own terminator. For example, a
                        // 5-character id writes 10 bytes.
                        Marshal.Copy(leadsWindowsHapID.ToCharArray(), 0, lParam, leadsWindowsHapID.Length);
                    }
                }
                break;
        }

        return IntPtr.Zero;
    }

    /// <summary>
    /// Saves the report state. It is called from the WM_DESTROY branch before the running flag is
    /// cleared.
    /// </summary>
    internal static void HandleDestroy()
    {
        SaveLeadRPTState();
    }

    /// <summary>
    /// Hook that acts only on WM_CLOSE (0x0010) by calling CloseQBForm. Other messages pass through
    /// with a zero result, and handled is left unchanged.
    /// </summary>
    internal static IntPtr HandleClose(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
    {
        const int WM_CLOSE = 0x0010;

        switch (msg)
        {
            case WM_CLOSE:
                {
                    CloseQBForm();
                    break;
                }
        }

        return IntPtr.Zero;
    }

    /// <summary>
    /// Returns 0 when the factory yields no request object. A real count of zero therefore looks
    /// the same as no request object.
    /// </summary>
    internal static int GetNumberOfLeads()
    {
        LeadCenter.Interfaces.ILeadRequest leadRequestIface = null;
        int retVal = 0;

        leadRequestIface = LeadCenter.Model.LeadCenterFactory.GetLeadRequest();

        if (leadRequestIface != null)
        {
            retVal = leadRequestIface.GetNumberOfLeads();
        }

        return retVal;
    }

    /// <summary>
    /// Copies both native strings into the Salesforce view model and sets the button flag. When
    /// GetSalesForce returns null, nothing is written and the strings are not read.
    /// </summary>
    internal static void SetSalesForceData(char* csButtonText, char* csButtonURL, [MarshalAs(UnmanagedType.U1)] bool bShowButton)
    {
        LeadCenter.ViewModel.Salesforce sfd = null;

        sfd = LeadCenter.ViewModel.LeadCenterViewModel.GetSalesForce();
        if (sfd != null)
        {
            sfd.SfButtonText = toString(csButtonText);
            sfd.SfButtonURL = toString(csButtonURL);
            sfd.SfShowButton = bShowButton;
        }
    }
    /// <summary>
    /// Stores the wrapper pointer in the first field of the native LeadItem. deleteLeadItem later
    /// reads it back from there and destroys it.
    /// </summary>
    internal static LeadItem *   getLeadItem(LeadItem * ret, LeadItemWrapper * pItem)
    {
        *(IntPtr*)ret = (IntPtr)pItem;
        return ret;
    }
    /// <summary>
    /// A zero first field makes this a no-op. Otherwise the wrapper is cleaned up and freed with
    /// flag 1. The field is not reset, so each LeadItem must be deleted only once.
    /// </summary>
    internal static void            deleteLeadItem(LeadItem * ptr)
    {
        LeadItemWrapper * l_Handle = (LeadItemWrapper*)*(IntPtr*)ptr;
        if (l_Handle != null)
        {
            deleteLeadItemWrapper(l_Handle, 1);
        }
    }
    /// <summary>
    /// Bit 0x0001 of deleteFlags chooses whether the wrapper's memory is also released after its
    /// cleanup. With flags 0, only the cleanup runs and the caller keeps the memory. The returned
    /// pointer is the same address, which is already freed when the bit was set.
    /// </summary>
    internal static void *         deleteLeadItemWrapper(LeadItemWrapper * ptr, uint deleteFlags)
    {
        deleteLeadItemWrapper(ptr);
        if ((deleteFlags & 0x0001) != 0)
        {
            delete((void*)ptr);
        }
        return (void*)ptr;
    }
    /// <summary>
    /// The wrapper's first field is the LeadItemHandle slot, so cleaning up the wrapper means
    /// freeing its GCHandle.
    /// </summary>
    internal static void           deleteLeadItemWrapper(LeadItemWrapper * ptr)
    {
        deleteLeadItemHandle((LeadItemHandle*)ptr);
    }
    /// <summary>
    /// Same ownership step as getLeadItem: the converted-lead wrapper pointer goes into the model's
    /// first field, and deleteConvertedLeadModel later reads it back.
    /// </summary>
    internal static ConvertedLeadModel * getConvertedLeadModel(ConvertedLeadModel * ret, ConvertedLeadItemWrapper * pItem)
    {
        *(IntPtr*)ret = (IntPtr)pItem;
        return ret;
    }
    /// <summary>
    /// Skips a zero first field, and otherwise cleans up and frees the wrapper with flag 1. The
    /// field is not cleared.
    /// </summary>
    internal static void            deleteConvertedLeadModel(ConvertedLeadModel * ptr)
    {
        ConvertedLeadItemWrapper * l_Handle = (ConvertedLeadItemWrapper*)*(IntPtr*)ptr;
        if (l_Handle != null)
        {
            deleteConvertedLeadItemWrapper(l_Handle, 1);
        }
    }
    /// <summary>
    /// Bit 0x0001 adds the memory release after the handle is freed.
    /// </summary>
    internal static void *         deleteConvertedLeadItemWrapper(ConvertedLeadItemWrapper * ptr, uint deleteFlags)
    {
        deleteConvertedLeadItemWrapper(ptr);
        if ((deleteFlags & 0x0001) != 0)
        {
            delete((void*)ptr);
        }
        return (void*)ptr;
    }
    /// <summary>
    /// Treats the wrapper's first field as the ConvertedLeadModelHandle slot and frees that handle.
    /// </summary>
    internal static void           deleteConvertedLeadItemWrapper(ConvertedLeadItemWrapper * ptr)
    {
        deleteConvertedLeadModelHandle((ConvertedLeadModelHandle*)ptr);
    }
    /// <summary>
    /// Places the args wrapper pointer in the first field of the native args object, where
    /// deleteConvertCustomerCommandEventArgs finds it.
    /// </summary>
    internal static ConvertCustomerCommandEventArgs *   getConvertCustomerCommandEventArgs(ConvertCustomerCommandEventArgs * ret, ConvertCustomerCommandEventArgsWrapper * args)
    {
        *(IntPtr*)ret = (IntPtr)args;
        return ret;
    }
    /// <summary>
    /// Deletes the wrapper with flag 1 when the first field is set, and does nothing when it is
    /// zero.
    /// </summary>
    internal static void            deleteConvertCustomerCommandEventArgs(ConvertCustomerCommandEventArgs * ptr)
    {
        ConvertCustomerCommandEventArgsWrapper * l_Handle = (ConvertCustomerCommandEventArgsWrapper*)*(IntPtr*)ptr;
        if (l_Handle != null)
        {
            deleteConvertCustomerCommandEventArgsWrapper(l_Handle, 1);
        }
    }
    /// <summary>
    /// Frees the handle through the single-argument overload, then releases memory when bit 0x0001
    /// is set.
    /// </summary>
    internal static void *         deleteConvertCustomerCommandEventArgsWrapper(ConvertCustomerCommandEventArgsWrapper * ptr, uint deleteFlags)
    {
        deleteConvertCustomerCommandEventArgsWrapper(ptr);
        if ((deleteFlags & 0x0001) != 0)
        {
            delete((void*)ptr);
        }
        return (void*)ptr;
    }
    /// <summary>
    /// The wrapper begins with the args handle slot, which is freed here.
    /// </summary>
    internal static void           deleteConvertCustomerCommandEventArgsWrapper(ConvertCustomerCommandEventArgsWrapper * ptr)
    {
        deleteConvertCustomerCommandEventArgsHandle((ConvertCustomerCommandEventArgsHandle*)ptr);
    }
    internal static char *         getName(ConvertedLeadModel * ptr)
    {
        // The model is read through the handle in the native object's first field; a freed handle
        // makes this fail. The text is built by StringToChar, so who frees it depends on that
        // function.
        return StringToChar(getImplConvertedLeadModel((ConvertedLeadModelHandle*)*(IntPtr*)ptr).Name);
    }
    /// <summary>
    /// Every getter down to getNotes takes the same path as getName: it follows the native object's
    /// first field to the handle, reads the model, and converts one property with StringToChar.
    /// </summary>
    internal static char *         getFirstName(ConvertedLeadModel * ptr)
    {
        return StringToChar(getImplConvertedLeadModel((ConvertedLeadModelHandle*)*(IntPtr*)ptr).FirstName);
    }
    internal static char *         getCompanyName(ConvertedLeadModel * ptr)
    {
        return StringToChar(getImplConvertedLeadModel((ConvertedLeadModelHandle*)*(IntPtr*)ptr).CompanyName);
    }
    internal static char *         getPhone(ConvertedLeadModel * ptr)
    {
        return StringToChar(getImplConvertedLeadModel((ConvertedLeadModelHandle*)*(IntPtr*)ptr).Phone);
    }
    internal static char *         getAltPhone(ConvertedLeadModel * ptr)
    {
        return StringToChar(getImplConvertedLeadModel((ConvertedLeadModelHandle*)*(IntPtr*)ptr).AltPhone);
    }
    internal static char *         getFax(ConvertedLeadModel * ptr)
    {
        return StringToChar(getImplConvertedLeadModel((ConvertedLeadModelHandle*)*(IntPtr*)ptr).Fax);
    }
    internal static char *         getEmail(ConvertedLeadModel * ptr)
    {
        return StringToChar(getImplConvertedLeadModel((ConvertedLeadModelHandle*)*(IntPtr*)ptr).Email);
    }
    internal static char *         getMiddleName(ConvertedLeadModel * ptr)
    {
        return StringToChar(getImplConvertedLeadModel((ConvertedLeadModelHandle*)*(IntPtr*)ptr).MiddleName);
    }
    internal static char *         getSalutation(ConvertedLeadModel * ptr)
    {
        return StringToChar(getImplConvertedLeadModel((ConvertedLeadModelHandle*)*(IntPtr*)ptr).Salutation);
    }
    internal static char *         getLastName(ConvertedLeadModel * ptr)
    {
        return StringToChar(getImplConvertedLeadModel((ConvertedLeadModelHandle*)*(IntPtr*)ptr).LastName);
    }
    internal static char *         getContact(ConvertedLeadModel * ptr)
    {
        return StringToChar(getImplConvertedLeadModel((ConvertedLeadModelHandle*)*(IntPtr*)ptr).Contact);
    }
    internal static char *         getAltContact(ConvertedLeadModel * ptr)
    {
        return StringToChar(getImplConvertedLeadModel((ConvertedLeadModelHandle*)*(IntPtr*)ptr).AltContact);
    }
    internal static char *         getAddrLine1(ConvertedLeadModel * ptr)
    {
        return StringToChar(getImplConvertedLeadModel((ConvertedLeadModelHandle*)*(IntPtr*)ptr).AddrLine1);
    }
    internal static char *         getAddrLine2(ConvertedLeadModel * ptr)
    {
        return StringToChar(getImplConvertedLeadModel((ConvertedLeadModelHandle*)*(IntPtr*)ptr).AddrLine2);
    }
    internal static char *         getAddrLine3(ConvertedLeadModel * ptr)
    {
        return StringToChar(getImplConvertedLeadModel((ConvertedLeadModelHandle*)*(IntPtr*)ptr).AddrLine3);
    }
    internal static char *         getAddrLine4(ConvertedLeadModel * ptr)
    {
        return StringToChar(getImplConvertedLeadModel((ConvertedLeadModelHandle*)*(IntPtr*)ptr).AddrLine4);
    }
    internal static char *         getAddrLine5(ConvertedLeadModel * ptr)
    {
        return StringToChar(getImplConvertedLeadModel((ConvertedLeadModelHandle*)*(IntPtr*)ptr).AddrLine5);
    }
    internal static char *         getCity(ConvertedLeadModel * ptr)
    {
        return StringToChar(getImplConvertedLeadModel((ConvertedLeadModelHandle*)*(IntPtr*)ptr).City);
    }
    internal static char *         getNotes(ConvertedLeadModel * ptr)
    {
        return StringToChar(getImplConvertedLeadModel((ConvertedLeadModelHandle*)*(IntPtr*)ptr).Notes);
    }
    /// <summary>
    /// The setters write through the handle into the managed event args object. Any code holding
    /// that same object sees the new record number, error type or error text.
    /// </summary>
    internal static void           setCustomerRecNum(ConvertCustomerCommandEventArgs * ptr, int recNum)
    {
        getImplConvertCustomerCommandEventArgs((ConvertCustomerCommandEventArgsHandle*)*(IntPtr*)ptr).CustomerRecNum = recNum;
    }
    internal static void           setErrorType(ConvertCustomerCommandEventArgs * ptr, int errorType)
    {
        getImplConvertCustomerCommandEventArgs((ConvertCustomerCommandEventArgsHandle*)*(IntPtr*)ptr).ErrorType = errorType;
    }
    /// <summary>
    /// The error text is copied into a managed string, so the native buffer may be reused after the
    /// call, but it must be zero-terminated.
    /// </summary>
    internal static void           setErrorParam(ConvertCustomerCommandEventArgs * ptr, char * errorParam)
    {
        getImplConvertCustomerCommandEventArgs((ConvertCustomerCommandEventArgsHandle*)*(IntPtr*)ptr).ErrorParam = new String(errorParam);
    }

    /// <summary>
    /// Allocates the converted-lead slot with no target. fromConvertedLeadModel must run before any
    /// getter, because a null target makes the property reads throw.
    /// </summary>
    [DebuggerStepThrough]
    internal static ConvertedLeadModelHandle *   createConvertedLeadModelHandle(ConvertedLeadModelHandle * ret)
    {
        IntPtr handlePtr = (IntPtr)GCHandle.Alloc(null);
        *(IntPtr*)ret = handlePtr;
        return ret;
    }

    /// <summary>
    /// Frees the handle and zeroes the slot. deleteConvertedLeadItemWrapper reaches this through
    /// the wrapper's first field.
    /// </summary>
    [DebuggerStepThrough]
    internal static void            deleteConvertedLeadModelHandle(ConvertedLeadModelHandle * ptr)
    {
        GCHandle l_GCHandle = (GCHandle)(*(IntPtr*)ptr);
        l_GCHandle.Free();
        *(IntPtr*)ptr = IntPtr.Zero;
    }

    /// <summary>
    /// Points the existing handle at the managed model that the getters above read.
    /// </summary>
    [DebuggerStepThrough]
    internal static ConvertedLeadModelHandle *   fromConvertedLeadModel(ConvertedLeadModelHandle * ret, LeadCenter.Model.ConvertedLeadModel value)
    {
        GCHandle l_GCHandle = (GCHandle)(*(IntPtr*)ret);
        l_GCHandle.Target = value;
        return ret;
    }

    /// <summary>
    /// Returns null for a handle with no target yet, and throws InvalidCastException if the target
    /// is some other type.
    /// </summary>
    internal static LeadCenter.Model.ConvertedLeadModel  getImplConvertedLeadModel(ConvertedLeadModelHandle * ptr)
    {
        GCHandle l_GCHandle = (GCHandle)(*(IntPtr*)ptr);
        return (LeadCenter.Model.ConvertedLeadModel)l_GCHandle.Target;
    }

    /// <summary>
    /// Allocates an empty slot for the command args. fromConvertCustomerCommandEventArgs fills it
    /// before the setters can be used.
    /// </summary>
    [DebuggerStepThrough]
    internal static ConvertCustomerCommandEventArgsHandle *   createConvertCustomerCommandEventArgsHandle(ConvertCustomerCommandEventArgsHandle * ret)
    {
        IntPtr handlePtr = (IntPtr)GCHandle.Alloc(null);
        *(IntPtr*)ret = handlePtr;
        return ret;
    }

    [DebuggerStepThrough]
    internal static void            deleteConvertCustomerCommandEventArgsHandle(ConvertCustomerCommandEventArgsHandle * ptr)
    {
        GCHandle l_GCHandle = (GCHandle)(*(IntPtr*)ptr);
        l_GCHandle.Free();
        *(IntPtr*)ptr = IntPtr.Zero;
    }

    /// <summary>
    /// Sets the handle's target to the managed args object that the setters write into.
    /// </summary>
    [DebuggerStepThrough]
    internal static ConvertCustomerCommandEventArgsHandle *   fromConvertCustomerCommandEventArgs(ConvertCustomerCommandEventArgsHandle * ret, LeadCenter.Commands.ConvertCustomerCommandEventArgs value)
    {
        GCHandle l_GCHandle = (GCHandle)(*(IntPtr*)ret);
        l_GCHandle.Target = value;
        return ret;
    }

    internal static LeadCenter.Commands.ConvertCustomerCommandEventArgs  getImplConvertCustomerCommandEventArgs(ConvertCustomerCommandEventArgsHandle * ptr)
    {
        GCHandle l_GCHandle = (GCHandle)(*(IntPtr*)ptr);
        return (LeadCenter.Commands.ConvertCustomerCommandEventArgs)l_GCHandle.Target;
    }

    /// <summary>
    /// Follows the first field to the collection wrapper and, when it is set, destroys it with flag
    /// 1.
    /// </summary>
    internal static void            deleteLeadItemCollection(LeadItemCollection * ptr)
    {
        LeadItemCollectionWrapper * l_Handle = (LeadItemCollectionWrapper*)*(IntPtr*)ptr;
        if (l_Handle != null)
        {
            deleteLeadItemCollectionWrapper(l_Handle, 1);
        }
    }

    /// <summary>
    /// Bit 0x0001 frees the wrapper's memory after its list handle is destroyed.
    /// </summary>
    internal static void *         deleteLeadItemCollectionWrapper(LeadItemCollectionWrapper * ptr, uint deleteFlags)
    {
        deleteLeadItemCollectionWrapper(ptr);
        if ((deleteFlags & 0x0001) != 0)
        {
            delete((void*)ptr);
        }
        return (void*)ptr;
    }

    /// <summary>
    /// The wrapper's first field is treated as a LeadItemListHandle and handed to DestroyList.
    /// </summary>
    internal static void           deleteLeadItemCollectionWrapper(LeadItemCollectionWrapper * ptr)
    {
        DestroyList((LeadItemListHandle*)ptr);
    }

    /// <summary>
    /// Resolves the managed list from the native collection's first field, and the managed LeadItem
    /// from the handle that get_LeadModelItem returns, then appends it.
    /// </summary>
    internal static void            addLeadItem(LeadItemCollection * ptr, LeadItem * pItem)
    {
        getImplLeadItemCollection((LeadItemCollectionHandle*)*(IntPtr*)ptr).Add(getImplLeadItemModel((LeadItemHandle*)(get_LeadModelItem(pItem))));
    }
    /// <summary>
    /// IList.Remove takes out the first equal item. When the item is not in the list, nothing
    /// changes.
    /// </summary>
    internal static void            removeLeadItem(LeadItemCollection * ptr, LeadItem * pItem)
    {
        getImplLeadItemCollection((LeadItemCollectionHandle*)*(IntPtr*)ptr).Remove(getImplLeadItemModel((LeadItemHandle*)(get_LeadModelItem(pItem))));
    }
    /// <summary>
    /// Out-of-range indexes are ignored instead of throwing. For example, with a count of 3, index
    /// 2 is removed, while index 3 or index -1 does nothing.
    /// </summary>
    internal static void            removeLeadItemAt(LeadItemCollection * ptr, int index)
    {
        if (index >= 0)
        {
            if (index < getLeadItemCount(ptr))
            {
                getImplLeadItemCollection((LeadItemCollectionHandle*)*(IntPtr*)ptr).RemoveAt(index);
            }
        }
    }
    internal static void            clearLeadItems(LeadItemCollection * ptr)
    {
        getImplLeadItemCollection((LeadItemCollectionHandle*)*(IntPtr*)ptr).Clear();
    }
    internal static int               getLeadItemCount(LeadItemCollection * ptr)
    {
        return getImplLeadItemCollection((LeadItemCollectionHandle*)*(IntPtr*)ptr).Count;
    }
    /// <summary>
    /// The handle's target must be an IList of view-model LeadItem. fromLeadItemCollection sets
    /// that target.
    /// </summary>
    internal static IList<LeadCenter.ViewModel.LeadItem>  getImplLeadItemCollection(LeadItemCollectionHandle * ptr)
    {
        GCHandle l_GCHandle = (GCHandle)(*(IntPtr*)ptr);
        return (IList<LeadCenter.ViewModel.LeadItem>)l_GCHandle.Target;
    }
    /// <summary>
    /// Returns null for a handle that fromLeadItem has not yet filled.
    /// </summary>
    internal static LeadCenter.ViewModel.LeadItem         getImplLeadItemModel(LeadItemHandle * ptr)
    {
        GCHandle l_GCHandle = (GCHandle)(*(IntPtr*)ptr);
        return (LeadCenter.ViewModel.LeadItem)l_GCHandle.Target;
    }
    /// <summary>
    /// Unlike the other create functions, this one allocates the handle with its target set at
    /// once, so no from call is needed. The slot must be freed with deleteLeadRepositoryHandle.
    /// </summary>
    internal static LeadRepositoryHandle *   createLeadRepositoryHandle(LeadRepositoryHandle * ret, LeadCenter.Model.LeadRepository leadRepos)
    {
        IntPtr intPtrPmtRepos = (IntPtr)GCHandle.Alloc(leadRepos);
        *(IntPtr*)ret = intPtrPmtRepos;
        return ret;
    }
    [DebuggerStepThrough]
    internal static void            deleteLeadRepositoryHandle(LeadRepositoryHandle * ptr)
    {
        GCHandle l_GCHandle = (GCHandle)(*(IntPtr*)ptr);
        l_GCHandle.Free();
        *(IntPtr*)ptr = IntPtr.Zero;
    }

    internal static LeadCenter.Model.LeadRepository  getImplLeadRepository(LeadRepositoryHandle * ptr)
    {
        GCHandle l_GCHandle = (GCHandle)(*(IntPtr*)ptr);
        return (LeadCenter.Model.LeadRepository)l_GCHandle.Target;
    }
    /// <summary>
    /// Deletes the native command handler held in the static field and nulls the field, so a
    /// repeated call does nothing.
    /// </summary>
    internal static void deleteLeadItemCommandHandler()
    {
        if (_leadItemCommandHandler != null)
        {
            delete((void*)_leadItemCommandHandler);
            _leadItemCommandHandler = null;
        }
    }

    /// <summary>
    /// Returns the static handler, which is null before it is set or after
    /// deleteLeadItemCommandHandler runs.
    /// </summary>
    internal static LeadItemCommandHandler *   getLeadItemCommandHandler()
    {
        return _leadItemCommandHandler;
    }

    internal static  LeadItemCommandHandler *   getLeadItemCommandHandler(LeadItemCommandHandler *   ret, LeadItemCommandHandler *   pHandler)
    {
        return ret;
    }
    /// <summary>
    /// Reads the collection pointer kept in the repository's first field.
    /// </summary>
    internal static LeadItemCollection * getMyLeadCollection(LeadRepository * pInterop)
    {
        return (LeadItemCollection*)*(IntPtr*)pInterop;
    }

    internal static LeadRepository *  Instance_get(LeadRepository * ret)
    {
        return (ret);
    }

    internal static void  OnCoFileStateChanging(LeadRepository * pInterop)
    {
    }

    /// <summary>
    /// Opening a company file goes through the repository's Instance, while closing calls a static
    /// member of the same class.
    /// </summary>
    internal static void  CoFileOpened(LeadRepository * pInterop)
    {
        LeadCenter.Model.LeadRepository.Instance.CoFileOpened();
    }

    internal static void  CoFileClosed(LeadRepository * pInterop)
    {
        LeadCenter.Model.LeadRepository.CoFileClosed();
    }
    /// <summary>
    /// With verifyOnly set, the lead data is only checked and VerifyLeadData's result is returned.
    /// Otherwise RebuildLeadData runs, and its result is returned.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static  bool  Rebuild(LeadRepository * ptr, [MarshalAs(UnmanagedType.U1)] bool verifyOnly)
    {
        ILeadRequest _leadRequest = null;

        _leadRequest = LeadCenterFactory.GetLeadRequest();
        if (verifyOnly)
        {
            return _leadRequest.VerifyLeadData();
        }

        return _leadRequest.RebuildLeadData();
    }

    internal static DocRecommendation *   getDocRecommendation(DocCenterCommonState * ptr)
    {
        // The recommendation pointer sits in the slot right after the state wrapper pointer at
        // offset 0.
        return (DocRecommendation*)*(IntPtr*)((byte*)ptr + IntPtr.Size);
    }
    /// <summary>
    /// Allocates the state slot with no target. fromDocCenterCommonState sets the target later.
    /// </summary>
    [DebuggerStepThrough]
    internal static DocCenterCommonStateHandle *   createDocCenterCommonStateHandle(DocCenterCommonStateHandle * ret)
    {
        IntPtr handlePtr = (IntPtr)GCHandle.Alloc(null);
        *(IntPtr*)ret = handlePtr;
        return ret;
    }

    /// <summary>
    /// Allocates the recommendation slot with no target, which fromDocRecommendation fills later.
    /// </summary>
    [DebuggerStepThrough]
    internal static DocRecommendationHandle *   createDocRecommendationHandle(DocRecommendationHandle * ret)
    {
        IntPtr handlePtr = (IntPtr)GCHandle.Alloc(null);
        *(IntPtr*)ret = handlePtr;
        return ret;
    }
    /// <summary>
    /// The native state holds two owned pointers: the state wrapper at offset 0 and the
    /// recommendation one pointer width further on, at bytes 8 to 15 in a 64-bit process. Each is
    /// destroyed and freed with flag 1 only when it is non-zero.
    /// </summary>
    internal static void            deleteDocCenterCommonState(DocCenterCommonState * ptr)
    {
        DocCenterCommonStateWrapper * l_Handle = (DocCenterCommonStateWrapper*)*(IntPtr*)ptr;
        if (l_Handle != null)
        {
            deleteDocCenterCommonStateWrapper(l_Handle, 1);
        }

        DocRecommendation * l_Handle1 = (DocRecommendation*)*(IntPtr*)((byte*)ptr + IntPtr.Size);
        if (l_Handle1 != null)
        {
            deleteDocRecommendation(l_Handle1, 1);
        }
    }

    /// <summary>
    /// Bit 0x0001 frees the state wrapper's memory after its handle is released.
    /// </summary>
    internal static void *        deleteDocCenterCommonStateWrapper(DocCenterCommonStateWrapper * ptr, uint deleteFlags)
    {
        deleteDocCenterCommonStateWrapper(ptr);
        if ((deleteFlags & 0x0001) != 0)
        {
            delete((void*)ptr);
        }
        return (void*)ptr;
    }

    /// <summary>
    /// Runs DisposeRecommendationWrapper on the recommendation, then frees it when bit 0x0001 is
    /// set.
    /// </summary>
    internal static void *        deleteDocRecommendation(DocRecommendation * ptr, uint deleteFlags)
    {
        DisposeRecommendationWrapper(ptr);
        if ((deleteFlags & 0x0001) != 0)
        {
            delete((void*)ptr);
        }
        return (void*)ptr;
    }

    /// <summary>
    /// The state wrapper's first field is its handle slot, which is freed here.
    /// </summary>
    internal static void deleteDocCenterCommonStateWrapper(DocCenterCommonStateWrapper * ptr)
    {
        deleteDocCenterCommonStateHandle((DocCenterCommonStateHandle*)ptr);
    }

    [DebuggerStepThrough]
    internal static void deleteDocCenterCommonStateHandle(DocCenterCommonStateHandle * ptr)
    {
        GCHandle l_GCHandle = (GCHandle)(*(IntPtr*)ptr);
        l_GCHandle.Free();
        *(IntPtr*)ptr = IntPtr.Zero;
    }
    /// <summary>
    /// The accessors from here to setIsFilesMissingEnabled go to DocCenterCommonState.Instance
    /// rather than the handle in ptr. Every native state object therefore reads and writes the same
    /// managed singleton.
    /// </summary>
    internal static void            setIsRecommendationEnabled(DocCenterCommonState * ptr, [MarshalAs(UnmanagedType.U1)] bool aValue)
    {
        DocCenterUI.ViewModel.DocCenterCommonState.Instance.IsRecommendationEnabled = aValue;
    }
    internal static void            setShowWindow(DocCenterCommonState * ptr, char * aValue)
    {
        DocCenterUI.ViewModel.DocCenterCommonState.Instance.ShowWindow = new String(aValue);
    }
    /// <summary>
    /// Returns the singleton's text converted by StringToChar. Native code receives a new buffer on
    /// each call.
    /// </summary>
    internal static char *         getIsSignInVisible(DocCenterCommonState * ptr)
    {
        return StringToChar(DocCenterUI.ViewModel.DocCenterCommonState.Instance.IsSignInVisible);
    }
    internal static void            setIsSignInVisible(DocCenterCommonState * ptr, char * text)
    {
        DocCenterUI.ViewModel.DocCenterCommonState.Instance.IsSignInVisible = new String(text);
    }
    internal static void            setMigrationStatusBarText(DocCenterCommonState * ptr, char * text)
    {
        DocCenterUI.ViewModel.DocCenterCommonState.Instance.MigrationStatusBarText = new String(text);
    }
    internal static char *         getMigrationStatusBarText(DocCenterCommonState * ptr)
    {
        return StringToChar(DocCenterUI.ViewModel.DocCenterCommonState.Instance.MigrationStatusBarText);
    }
    internal static char *         getMigrationCurrentFile(DocCenterCommonState * ptr)
    {
        return StringToChar(DocCenterUI.ViewModel.DocCenterCommonState.Instance.MigrationCurrentFile);
    }
    internal static void            setMigrationCurrentFile(DocCenterCommonState * ptr, char * text)
    {
        DocCenterUI.ViewModel.DocCenterCommonState.Instance.MigrationCurrentFile = new String(text);
    }
    internal static char *         getMigrationProgressTotalFileCount(DocCenterCommonState * ptr)
    {
        return StringToChar(DocCenterUI.ViewModel.DocCenterCommonState.Instance.MigrationProgressTotalFileCount);
    }
    internal static void            setMigrationProgressTotalFileCount(DocCenterCommonState * ptr, char * text)
    {
        DocCenterUI.ViewModel.DocCenterCommonState.Instance.MigrationProgressTotalFileCount = new String(text);
    }
    internal static char *         getMigrationFilesFailedCount(DocCenterCommonState * ptr)
    {
        return StringToChar(DocCenterUI.ViewModel.DocCenterCommonState.Instance.MigrationFilesFailedCount);
    }
    internal static void            setMigrationFilesFailedCount(DocCenterCommonState * ptr, char * text)
    {
        DocCenterUI.ViewModel.DocCenterCommonState.Instance.MigrationFilesFailedCount = new String(text);
    }
    internal static char *         getMigrationProgressPercentageBytes(DocCenterCommonState * ptr)
    {
        return StringToChar(DocCenterUI.ViewModel.DocCenterCommonState.Instance.MigrationProgressPercentageBytes);
    }
    internal static void            setMigrationProgressPercentageBytes(DocCenterCommonState * ptr, char * text)
    {
        DocCenterUI.ViewModel.DocCenterCommonState.Instance.MigrationProgressPercentageBytes = new String(text);
    }
    internal static void            setIsDocManActive(DocCenterCommonState * ptr, [MarshalAs(UnmanagedType.U1)] bool aValue)
    {
        DocCenterUI.ViewModel.DocCenterCommonState.Instance.IsDocManActive = aValue;
    }
    internal static void            setShowOnlineAddAndScan(DocCenterCommonState * ptr, [MarshalAs(UnmanagedType.U1)] bool aValue)
    {
        DocCenterUI.ViewModel.DocCenterCommonState.Instance.ShowOnlineAddAndScan = aValue;
    }
    /// <summary>
    /// Calls CleanUp on the shared singleton, which affects every native state object at once.
    /// </summary>
    internal static void cleanUpDocCenterCommonState(DocCenterCommonState * ptr)
    {
        DocCenterUI.ViewModel.DocCenterCommonState.Instance.CleanUp();
    }

    internal static void            setIsFilesMissingEnabled(DocCenterCommonState * ptr, [MarshalAs(UnmanagedType.U1)] bool aValue)
    {
        DocCenterUI.ViewModel.DocCenterCommonState.Instance.IsFilesMissingEnabled = aValue;
    }
    /// <summary>
    /// Sets the target of the state handle made by getDocCenterCommonState.
    /// </summary>
    [DebuggerStepThrough]
    internal static DocCenterCommonStateHandle *   fromDocCenterCommonState(DocCenterCommonStateHandle * ret, DocCenterUI.ViewModel.DocCenterCommonState value)
    {
        GCHandle l_GCHandle = (GCHandle)(*(IntPtr*)ret);
        l_GCHandle.Target = value;
        return ret;
    }
    /// <summary>
    /// Builds the state wrapper in place by allocating an empty handle in its first field. A from
    /// call must follow before the handle has a target.
    /// </summary>
    internal static DocCenterCommonStateWrapper *   getDocCenterCommonState(DocCenterCommonStateWrapper * ret)
    {
        createDocCenterCommonStateHandle((DocCenterCommonStateHandle*)ret);
        return ret;
    }


    /// <summary>
    /// Gives the recommendation handle its managed target.
    /// </summary>
    [DebuggerStepThrough]
    internal static DocRecommendationHandle *   fromDocRecommendation(DocRecommendationHandle * ret, DocCenterUI.ViewModel.DocRecommendation mgd)
    {
        GCHandle l_GCHandle = (GCHandle)(*(IntPtr*)ret);
        l_GCHandle.Target = mgd;
        return ret;
    }

    /// <summary>
    /// Builds the recommendation wrapper in place with an empty handle slot.
    /// </summary>
    internal static DocRecommendationWrapper *   getDocRecommendation(DocRecommendationWrapper * ret)
    {
        createDocRecommendationHandle((DocRecommendationHandle*)ret);
        return ret;
    }

    /// <summary>
    /// Reads the document collection pointer from the view model's first field.
    /// </summary>
    internal static DocItemCollection *   getDocItemCollection(MiniDocCenterViewModel * ptr)
    {
        return (DocItemCollection*)*(IntPtr*)ptr;
    }

    /// <summary>
    /// When the first field is set, disposes the document collection with flag 1 so that its memory
    /// is released too.
    /// </summary>
    internal static void            deleteMiniDocCenterViewModel(MiniDocCenterViewModel * ptr)
    {
        DocItemCollection * l_Handle = (DocItemCollection*)*(IntPtr*)ptr;
        if (l_Handle != null)
        {
            Dispose(l_Handle, 1);
        }

    }

    /// <summary>
    /// Follows the first field to the events wrapper, and when it is set, deletes it with flag 1.
    /// </summary>
    internal static void            deleteMiniDocCenterViewModelEventWrapper(MiniDocCenterViewModelEventWrapper * ptr)
    {
        MiniDocCenterViewModelEventsWrapper * l_Handle = (MiniDocCenterViewModelEventsWrapper*)*(IntPtr*)ptr;
        if (l_Handle != null)
        {
            deleteMiniDocCenterViewModelEventsWrapper(l_Handle, 1);
        }

    }

    /// <summary>
    /// Frees the events handle, then releases the wrapper's memory when bit 0x0001 is set.
    /// </summary>
    internal static void *        deleteMiniDocCenterViewModelEventsWrapper(MiniDocCenterViewModelEventsWrapper * ptr, uint deleteFlags)
    {
        deleteMiniDocCenterViewModelEventsWrapper(ptr);

        if ((deleteFlags & 0x0001) != 0)
        {
            delete((void*)ptr);
        }

        return (void*)ptr;
    }

    internal static void            deleteMiniDocCenterViewModelEventsWrapper(MiniDocCenterViewModelEventsWrapper * ptr)
    {
        deleteMiniDocCenterViewModelEventsHandle((MiniDocCenterViewModelEventsHandle*)ptr);
    }

    /// <summary>
    /// Allocates an empty events slot. fromMiniDocCenterViewModelEvents gives it its target.
    /// </summary>
    [DebuggerStepThrough]
    internal static MiniDocCenterViewModelEventsHandle *   createMiniDocCenterViewModelEventsHandle(MiniDocCenterViewModelEventsHandle * ret)
    {
        IntPtr handlePtr = (IntPtr)GCHandle.Alloc(null);
        *(IntPtr*)ret = handlePtr;
        return ret;
    }

    /// <summary>
    /// Frees the events handle and zeroes the slot. The slot must not be deleted a second time.
    /// </summary>
    [DebuggerStepThrough]
    internal static void            deleteMiniDocCenterViewModelEventsHandle(MiniDocCenterViewModelEventsHandle * ptr)
    {
        GCHandle l_GCHandle = (GCHandle)(*(IntPtr*)ptr);
        l_GCHandle.Free();
        *(IntPtr*)ptr = IntPtr.Zero;
    }

    /// <summary>
    /// Keeps the events object reachable through the handle until the slot is deleted.
    /// </summary>
    [DebuggerStepThrough]
    internal static MiniDocCenterViewModelEventsHandle *   fromMiniDocCenterViewModelEvents(MiniDocCenterViewModelEventsHandle *   ret, MiniDocCenterViewModelEvents pEvents)
    {
        GCHandle l_GCHandle = (GCHandle)(*(IntPtr*)ret);
        l_GCHandle.Target = pEvents;
        return ret;
    }

    internal static MiniDocCenterWindow *  testMiniDocCenterWindowF(MiniDocCenterWindow * window, MiniDocCenterWindow * window1)
    {
        return (window);
    }

    internal static MiniDocCenterWindow *  MyDocCenterWindow(MiniDocCenterWindow * myWindow)
    {
        return (myWindow);
    }

    /// <summary>
    /// Returns the window handle held in phwndDocManDataBeingWatched, which is a static field
    /// rather than one read from a window object.
    /// </summary>
    internal static HWND__ *  GetHandle()
    {
        return phwndDocManDataBeingWatched;
    }

    /// <summary>
    /// Hook for the document window. On WM_DESTROY (0x0002) it runs MiniDocCenterClosedCleanUp. On
    /// any other message it fetches and caches the document HapID message id once, with zero
    /// meaning not fetched yet. It always returns zero and leaves handled unchanged.
    /// </summary>
    internal static IntPtr HandleDocCopyData(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam,
             ref bool handled)
    {
        if (msg == 0x0002)
        {
            MiniDocCenterClosedCleanUp();
        }
        else if (mDocWindowsHapIdMessage == 0)
        {
            mDocWindowsHapIdMessage = GetDocWindowsHapIdMessage();
        }
        return IntPtr.Zero;
    }

    /// <summary>
    /// Reads the wrapper pointer from the payment item's first field.
    /// </summary>
    internal static PaymentItemWrapper *   getPaymentItemWrapper(PaymentItem * ret)
    {
        return (PaymentItemWrapper*)*(IntPtr*)ret;
    }
    /// <summary>
    /// Runs the collection constructor in place at ret, so ret must point to memory large enough
    /// for that object.
    /// </summary>
    internal static PaymentItemCollectionWrapper *   getPaymentItemCollectionWrapper(PaymentItemCollectionWrapper * ret)
    {
        PaymentItemCollectionReferenceClassCtorWorker((PaymentItemCollectionReferenceClass*)ret);
        return ret;
    }

    /// <summary>
    /// Follows the first field to the payment collection and, when it is set, destroys it with flag
    /// 1.
    /// </summary>
    internal static void deletePaymentCenterViewModel(PaymentCenterViewModel * ptr)
    {
        PaymentItemCollection * l_Handle = (PaymentItemCollection*)*(IntPtr*)ptr;
        if (l_Handle != null)
        {
            deletePaymentItemCollection(l_Handle, 1);
        }

    }
    /// <summary>
    /// Runs PaymentItemCollectionDtor first, then frees the memory when bit 0x0001 is set.
    /// </summary>
    internal static void *         deletePaymentItemCollection(PaymentItemCollection * ptr, uint deleteFlags)
    {
        PaymentItemCollectionDtor(ptr);
        if ((deleteFlags & 0x0001) != 0)
        {
            delete((void*)ptr);
        }
        return (void*)ptr;
    }
    /// <summary>
    /// The payment setters write to PaymentCenterViewModel.Instance, so ptr does not choose which
    /// view model is changed.
    /// </summary>
    internal static void            setTotalPaymentItems(PaymentCenterViewModel * ptr, int value)
    {
        PaymentCenter.ViewModel.PaymentCenterViewModel.Instance.TotalPaymentItems = value;
    }
    /// <summary>
    /// Both the display text and the link address are copied from zero-terminated native strings
    /// and written to the singleton one after the other.
    /// </summary>
    internal static void            setOCDableLink(PaymentCenterViewModel * ptr, char * displayText, char * url)
    {
        PaymentCenter.ViewModel.PaymentCenterViewModel.Instance.OCDableLinkDisplayText = new String(displayText);
        PaymentCenter.ViewModel.PaymentCenterViewModel.Instance.OCDableLinkURL = new String(url);
    }
    internal static void            doPaymentViewRefresh(PaymentCenterViewModel * ptr)
    {
        PaymentCenter.ViewModel.PaymentCenterViewModel.Instance.DoViewRefresh();
    }

    internal static void            setBetaID(PaymentCenterViewModel * ptr, char * value)
    {
        PaymentCenter.ViewModel.PaymentCenterViewModel.Instance.BetaID = new String(value);
    }
    /// <summary>
    /// The five strings map in order: the sender address, then the overdue subject and body, then
    /// the almost-due subject and body, which go to the AlmostOverdue properties. Every pointer
    /// must be a zero-terminated string.
    /// </summary>
    internal static void            setReminderEmails(PaymentCenterViewModel * ptr, char * fromEmail, char * overdueSubText, char * overdueTextBody, char * almostDueSubText, char * almostDueTextBody)
    {
        PaymentCenter.ViewModel.PaymentCenterViewModel.Instance.EmailFrom = new String(fromEmail);
        PaymentCenter.ViewModel.PaymentCenterViewModel.Instance.OverdueEmailSubject = new String(overdueSubText);
        PaymentCenter.ViewModel.PaymentCenterViewModel.Instance.OverdueEmailText = new String(overdueTextBody);
        PaymentCenter.ViewModel.PaymentCenterViewModel.Instance.AlmostOverdueEmailSubject = new String(almostDueSubText);
        PaymentCenter.ViewModel.PaymentCenterViewModel.Instance.AlmostOverdueEmailText = new String(almostDueTextBody);
    }
}
