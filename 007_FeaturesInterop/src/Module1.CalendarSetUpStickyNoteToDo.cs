/*
 * Connects native callers to managed WPF view models and data objects through static functions
 * that take raw pointers to native structs. Most functions copy native strings, counts or bounds
 * into singleton instances (calendar, quick setup, setup tasks, sticky note, to-do repository), or
 * open the matching window. Native "root" structs keep a GCHandle, stored as a raw pointer in
 * their first slot, so that managed objects can be reached from native memory. RootInit must run
 * before Assign or Target, and RootFree must run once per handle. Wrapper release goes Release →
 * Delete → Destroy → RootFree. The file also has helpers for ATL-style BSTR, VARIANT, handle and
 * registry-key copies.
 */
using System;
using QBCalendar.ViewModel;
using SetUp.ViewModel;
using SetUp.Windows;
using ToDoCenter.Model;
using ToDoCenter.DataAccess;
using System.Windows.Interop;
using System.Windows;
using ATL;
using static ATL.Atl;
using static Win32;
using static stlp_std.Strings;

unsafe internal partial class Module1
{
	/// <summary>
	/// Returns false when there is no calendar view model instance or when SetUpcomingRange rejects
	/// the preference, and true otherwise. The native handle h is never read.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )]
	internal static unsafe bool CalendarSetUpcomingRange( QBCalendarViewModel* h, short UpcomingPref )
	{
		if( CalendarViewModel.Instance == null )
		{
			return false;
		}
		else if( !CalendarViewModel.Instance.SetUpcomingRange( UpcomingPref ) )
		{
			return false;
		}
		else
		{
			return true;
		}
	}
	/// <summary>
	/// Same pattern as CalendarSetUpcomingRange, applied to the past-due range.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )]
	internal static unsafe bool CalendarSetPastDueRange( QBCalendarViewModel* h, short PastDuePref )
	{
		if( CalendarViewModel.Instance == null )
		{
			return false;
		}
		else if( !CalendarViewModel.Instance.SetPastDueRange( PastDuePref ) )
		{
			return false;
		}
		else
		{
			return true;
		}
	}
	/// <summary>
	/// Reads the events wrapper pointer from the first slot of h. When it is set, the wrapper's
	/// GCHandle is freed and its memory deleted (flag 1).
	/// </summary>
	internal static unsafe void CalendarEventWrapperRelease( QBCalendarViewModelEventWrapper* h )
	{
		QBCalendarViewModelEventsWrapper* wrapper = *(QBCalendarViewModelEventsWrapper**)h;
		if( wrapper != null )
		{
			CalendarEventsWrapperDelete( wrapper, 1 );
		}
	}
	/// <summary>
	/// Always destroys first, which frees the GCHandle. The native memory is released only when bit
	/// 0 of flags is set: flags 1 destroys and deletes, flags 0 only destroys. Returns h either
	/// way.
	/// </summary>
	internal static unsafe void* CalendarEventsWrapperDelete( QBCalendarViewModelEventsWrapper* h, uint flags )
	{
		CalendarEventsWrapperDestroy( h );
		if( ( flags & 1 ) != 0 )
		{
			delete( (void*)h );
		}
		return h;
	}
	/// <summary>
	/// Treats the start of the wrapper as its events root, so the GCHandle stored in that first
	/// slot is the one freed.
	/// </summary>
	internal static unsafe void CalendarEventsWrapperDestroy( QBCalendarViewModelEventsWrapper* h )
	{
		CalendarEventsRootFree( (QBCalendarEventsRoot*)h );
	}
	/// <summary>
	/// Turns the first pointer-sized slot of h back into a GCHandle and returns its target cast to
	/// QBTransaction. The slot must hold a live handle from TransactionRootInit. A handle whose
	/// target was never assigned yields null.
	/// </summary>
	internal static unsafe QBCalendar.Model.QBTransaction CalendarTransactionRootTarget( TransactionRoot* h )
	{
		IntPtr ptr = new System.IntPtr( *(void**)h );
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)ptr;
		return (QBCalendar.Model.QBTransaction)handle.Target;
	}
	/// <summary>
	/// Allocates a normal GCHandle with no target and stores its IntPtr in the first slot of the
	/// root. The handle keeps any object later set by Assign alive until Free runs.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe QBCalendarEventsRoot* CalendarEventsRootInit( QBCalendarEventsRoot* handle )
	{
		*(void**)handle = System.Runtime.InteropServices.GCHandle.ToIntPtr( System.Runtime.InteropServices.GCHandle.Alloc( null ) ).ToPointer();
		return handle;
	}
	/// <summary>
	/// Releases the handle and nulls the slot, so later reads see null rather than the value of a
	/// released handle.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe void CalendarEventsRootFree( QBCalendarEventsRoot* handle )
	{
		IntPtr ptr = new System.IntPtr( *(void**)handle );
		System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)ptr;
		gchandle.Free();
		*(void**)handle = null;
	}
	/// <summary>
	/// Changes the handle's target in place. The stored IntPtr stays the same, so any native copy
	/// of the slot still resolves to the new object.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe QBCalendarEventsRoot* CalendarEventsRootAssign( QBCalendarEventsRoot* handle, QBCalendarViewModelEvents h )
	{
		IntPtr ptr = new System.IntPtr( *(void**)handle );
		System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)ptr;
		gchandle.Target = h;
		return handle;
	}

	/// <summary>
	/// The native window struct keeps its HWND in its first pointer-sized field.
	/// </summary>
	internal static unsafe HWND__* CalendarWindowHandle( QBCalendarWindow* h )
	{
		return *(HWND__**)h;
	}

	internal static unsafe QBCalendarWindow* CalendarWindowInit(QBCalendarWindow* h)
	{
		return h;
	}

	/// <summary>
	/// mIsCalendarRunning is shared with CalendarWndProc, which sets it to false when it handles
	/// message 2.
	/// </summary>
	internal static void SetCalendarRunning( [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )] bool isRunning )
	{
		mIsCalendarRunning = isRunning;
	}

	[return: System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )]
	internal static bool IsCalendarRunning()
	{
		return mIsCalendarRunning;
	}
	/// <summary>
	/// Window hook for the calendar. Message 2 saves the view and panel preferences and clears the
	/// running flag. Any other message is compared with a lazily fetched message id; on a match the
	/// HapID is copied into the buffer at lParam. It always returns zero and never writes the ref
	/// bool.
	/// </summary>
	internal static unsafe IntPtr CalendarWndProc( IntPtr __unnamed000, int msg, IntPtr __unnamed002, IntPtr lParam, ref bool @__unnamed004 )
	{
		String QBCalFile = null;

		if( msg == 2 )
		{
			// Both preferences are read before the running flag is cleared, so the saved state
			// reflects the view model at that moment.
			short ViewPreference = CalendarViewModel.Instance.GetCalendarViewPreference();
			short PanelPreference = CalendarViewModel.Instance.GetCalendarPanelPreference();

			CalendarSaveState( ViewPreference, PanelPreference );
			SetCalendarRunning( false );
		}
		else
		{
			// Zero means the id has not been fetched yet. If the fetch also returns zero, it is
			// retried on every later message.
			if( mCalendarWindowsHapIdMessage == 0 )
			{
				mCalendarWindowsHapIdMessage = GetCalendarWindowsHapIdMessage();
			}

			if( mCalendarWindowsHapIdMessage == msg )
			{
				QBCalFile = CalendarViewModel.Instance.GetHapID();

				if( QBCalFile != null && QBCalFile.Length > 0 )
				{
					// Copies exactly Length UTF-16 chars with no terminator, so "ABC" writes 6
					// bytes. The buffer at lParam must hold at least that many. A null or empty
					// HapID writes nothing.
					System.Runtime.InteropServices.Marshal.Copy( QBCalFile.ToCharArray(), 0, lParam, QBCalFile.Length );
				}
			}
		}

		return System.IntPtr.Zero;
	}
	internal static void CalendarSaveState( short viewPreference, short panelPreference )
	{
		SaveQBCalendarState( viewPreference, panelPreference );
	}

	/// <summary>
	/// Stores the wrapper pointer in the first slot of h. TransactionRelease later destroys and
	/// deletes that wrapper, so h takes ownership of it.
	/// </summary>
	internal static unsafe QBTransaction* TransactionInit( QBTransaction* h, QBTransactionWrapper* pQBTransaction )
	{
		*(QBTransactionWrapper**)h = pQBTransaction;
		return h;
	}

	/// <summary>
	/// Deletes the wrapper only when the slot is non-null. The slot itself is not changed by this
	/// call.
	/// </summary>
	internal static unsafe void TransactionRelease( QBTransaction* h )
	{
		QBTransactionWrapper* wrapper = *(QBTransactionWrapper**)h;
		if( wrapper != null )
		{
			TransactionWrapperDelete( wrapper, 1 );
		}
	}

	/// <summary>
	/// Same destroy-then-optionally-delete pattern as CalendarEventsWrapperDelete, here freeing the
	/// transaction root's GCHandle.
	/// </summary>
	internal static unsafe void* TransactionWrapperDelete( QBTransactionWrapper* h, uint flags )
	{
		TransactionWrapperDestroy( h );
		if( (flags & 1)!=0 )
		{
			delete( (void*)h );
		}
		return h;
	}

	internal static unsafe void TransactionWrapperDestroy( QBTransactionWrapper* h )
	{
		Module1.TransactionRootFree( (TransactionRoot*)h );
	}

	/// <summary>
	/// Every getter and setter below reads the wrapper pointer from h and treats that wrapper as a
	/// TransactionRoot whose first slot holds the GCHandle. A null wrapper is not checked, except
	/// in TransactionGetObjectConstructed.
	/// </summary>
	internal static unsafe char* TransactionGetIsValid( QBTransaction* h )
	{
		return StringToChar( TransactionRootTarget( *(TransactionRoot**)h ).IsValidStr );
	}

	internal static unsafe char* TransactionGetObjectConstructed( QBTransaction* h )
	{
		// A null wrapper means no managed transaction is attached, so the literal "FALSE" is
		// returned instead of dereferencing.
		if( *(void**)h == null )
		{
			return StringToChar( "FALSE" );
		}
		else
		{
			return StringToChar( TransactionRootTarget( *(TransactionRoot**)h ).ObjectConstructedStr );
		}
	}

	/// <summary>
	/// Each setter copies the NUL-terminated UTF-16 text at value into a new managed string, so the
	/// caller keeps ownership of its buffer. A null pointer gives an empty string.
	/// </summary>
	internal static unsafe void TransactionSetTxnType( QBTransaction* h, char* value )
	{
		TransactionRootTarget( *(TransactionRoot**)h ).TxnTypeStr = new String( value );
	}

	internal static unsafe char* TransactionGetTxnType( QBTransaction* h )
	{
		return StringToChar( TransactionRootTarget( *(TransactionRoot**)h ).TxnTypeStr );
	}

	internal static unsafe void TransactionSetUniqueID( QBTransaction* h, char* value )
	{
		TransactionRootTarget( *(TransactionRoot**)h ).QBUniqueID = new String( value );
	}

	internal static unsafe char* TransactionGetUniqueID( QBTransaction* h )
	{
		return StringToChar( TransactionRootTarget( *(TransactionRoot**)h ).QBUniqueID );
	}

	internal static unsafe void TransactionSetReferenceNumber( QBTransaction* h, char* value )
	{
		TransactionRootTarget( *(TransactionRoot**)h ).ReferenceNumber = new String( value );
	}

	internal static unsafe char* TransactionGetReferenceNumber( QBTransaction* h )
	{
		return StringToChar( TransactionRootTarget( *(TransactionRoot**)h ).ReferenceNumber );
	}

	internal static unsafe void TransactionSetFullName( QBTransaction* h, char* value )
	{
		TransactionRootTarget( *(TransactionRoot**)h ).FullName = new String( value );
	}

	internal static unsafe char* TransactionGetFullName( QBTransaction* h )
	{
		return StringToChar( TransactionRootTarget( *(TransactionRoot**)h ).FullName );
	}

	internal static unsafe void TransactionSetNotes( QBTransaction* h, char* value )
	{
		TransactionRootTarget( *(TransactionRoot**)h ).Notes = new String( value );
	}

	internal static unsafe char* TransactionGetNotes( QBTransaction* h )
	{
		return StringToChar( TransactionRootTarget( *(TransactionRoot**)h ).Notes );
	}

	internal static unsafe void TransactionSetAmount( QBTransaction* h, char* value )
	{
		TransactionRootTarget( *(TransactionRoot**)h ).Amount = new String( value );
	}

	internal static unsafe char* TransactionGetAmount( QBTransaction* h )
	{
		return StringToChar( TransactionRootTarget( *(TransactionRoot**)h ).Amount );
	}

	internal static unsafe void TransactionSetBalanceRemaining( QBTransaction* h, char* value )
	{
		TransactionRootTarget( *(TransactionRoot**)h ).BalanceRemaining = new String( value );
	}

	internal static unsafe char* TransactionGetBalanceRemaining( QBTransaction* h )
	{
		return StringToChar( TransactionRootTarget( *(TransactionRoot**)h ).BalanceRemaining );
	}

	internal static unsafe void TransactionSetContact( QBTransaction* h, char* value )
	{
		TransactionRootTarget( *(TransactionRoot**)h ).Contact = new String( value );
	}

	internal static unsafe char* TransactionGetContact( QBTransaction* h )
	{
		return StringToChar( TransactionRootTarget( *(TransactionRoot**)h ).Contact );
	}

	/// <summary>
	/// Dates are passed and stored as text. No parsing or validation happens at this layer.
	/// </summary>
	internal static unsafe void TransactionSetTxnDate( QBTransaction* h, char* value )
	{
		TransactionRootTarget( *(TransactionRoot**)h ).TxnDateStr = new String( value );
	}

	internal static unsafe char* TransactionGetTxnDate( QBTransaction* h )
	{
		return StringToChar( TransactionRootTarget( *(TransactionRoot**)h ).TxnDateStr );
	}

	internal static unsafe void TransactionSetDueDate( QBTransaction* h, char* value )
	{
		TransactionRootTarget( *(TransactionRoot**)h ).DueDateStr = new String( value );
	}

	internal static unsafe char* TransactionGetDueDate( QBTransaction* h )
	{
		return StringToChar( TransactionRootTarget( *(TransactionRoot**)h ).DueDateStr );
	}
	
	/// <summary>
	/// The paid flag also travels as text, in the same way as the other string fields.
	/// </summary>
	internal static unsafe void TransactionSetPaid( QBTransaction* h, char* value )
	{
		TransactionRootTarget( *(TransactionRoot**)h ).PaidStr = new String( value );
	}

	internal static unsafe char* TransactionGetPaid( QBTransaction* h )
	{
		return StringToChar( TransactionRootTarget( *(TransactionRoot**)h ).PaidStr );
	}

	internal static unsafe void TransactionSetMemo( QBTransaction* h, char* value )
	{
		TransactionRootTarget( *(TransactionRoot**)h ).MemoString = new String( value );
	}

	internal static unsafe char* TransactionGetMemo( QBTransaction* h )
	{
		return StringToChar( TransactionRootTarget( *(TransactionRoot**)h ).MemoString );
	}
	
	/// <summary>
	/// Quantity built is kept as a string, so any numeric format is left to the managed model.
	/// </summary>
	internal static unsafe void TransactionSetQtyBuilt( QBTransaction* h, char* value )
	{
		TransactionRootTarget( *(TransactionRoot**)h ).QtyBuiltString = new String( value );
	}

	internal static unsafe char* TransactionGetQtyBuilt( QBTransaction* h )
	{
		return StringToChar( TransactionRootTarget( *(TransactionRoot**)h ).QtyBuiltString );
	}
	internal static unsafe void TransactionSetAccountName( QBTransaction* h, char* value )
	{
		TransactionRootTarget( *(TransactionRoot**)h ).AccountName = new String( value );
	}

	internal static unsafe char* TransactionGetAccountName( QBTransaction* h )
	{
		return StringToChar( TransactionRootTarget( *(TransactionRoot**)h ).AccountName );
	}

	internal static unsafe void TransactionSetAccountTo( QBTransaction* h, char* value )
	{
		TransactionRootTarget( *(TransactionRoot**)h ).AccountTo = new String( value );
	}

	internal static unsafe char* TransactionGetAccountTo( QBTransaction* h )
	{
		return StringToChar( TransactionRootTarget( *(TransactionRoot**)h ).AccountTo );
	}
	/// <summary>
	/// Same allocation pattern as CalendarEventsRootInit. The new handle has no target until
	/// TransactionRootAssign sets one.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe TransactionRoot* TransactionRootInit( TransactionRoot* handle )
	{
		*(void**)handle = System.Runtime.InteropServices.GCHandle.ToIntPtr( System.Runtime.InteropServices.GCHandle.Alloc( null ) ).ToPointer();
		return handle;
	}
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe void TransactionRootFree( TransactionRoot* handle )
	{
		IntPtr ptr = new System.IntPtr( *(void**)handle );
		System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)ptr;
		gchandle.Free();
		*(void**)handle = null;
	}

	/// <summary>
	/// Replaces the target without changing the handle value held in the native slot.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe TransactionRoot* TransactionRootAssign( TransactionRoot* handle, QBCalendar.Model.QBTransaction h )
	{
		IntPtr ptr = new System.IntPtr( *(void**)handle );
		System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)ptr;
		gchandle.Target = h;

		return handle;
	}

	/// <summary>
	/// Same body as CalendarTransactionRootTarget. It requires a live handle in the slot, and
	/// yields null if no target was assigned.
	/// </summary>
	internal static unsafe QBCalendar.Model.QBTransaction TransactionRootTarget( TransactionRoot* h )
	{
		IntPtr ptr = new System.IntPtr( *(void**)h );
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)ptr;
		return (QBCalendar.Model.QBTransaction)handle.Target;
	}
	/// <summary>
	/// Copy ignores pOther and returns h unchanged. The native struct carries no managed state of
	/// its own, because data lives in the QuickSetupViewModel singleton.
	/// </summary>
	internal static unsafe QuickSetupTasksViewModel* QuickSetupTasksViewModelCopy( QuickSetupTasksViewModel* h, QuickSetupTasksViewModel* pOther )
	{
		return h;
	}

	internal static unsafe QuickSetupTasksViewModel* QuickSetupTasksViewModelInit( QuickSetupTasksViewModel* h )
	{
		return h;
	}

	internal static unsafe void QuickSetupTasksViewModelDestroy( QuickSetupTasksViewModel* h )
	{
	}

	/// <summary>
	/// c_str exposes the STL string's buffer, which is copied into a managed string. The ADR
	/// content therefore stays valid after the native string is freed.
	/// </summary>
	internal static unsafe void QuickSetupSetAdrContent( QuickSetupTasksViewModel* h, stlp_std.basic_string* xmlData )
	{
		QuickSetupViewModel.Instance.ADRContent = new String( c_str( xmlData ) );
	}

	/// <summary>
	/// Every value goes to the shared QuickSetupViewModel instance. isExpressSetup is stored as
	/// showWarn, which QuickSetupGetShowWarning reads back.
	/// </summary>
	internal static unsafe void QuickSetupSetOptions( QuickSetupTasksViewModel* h, stlp_std.basic_string* sku, stlp_std.basic_string* flavor, stlp_std.basic_string* defaultFilePath, stlp_std.basic_string* defaultCountry, [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )] bool isExpressSetup )
	{
		QuickSetupViewModel.Instance.SKU		     = new String( c_str( sku ) );
		QuickSetupViewModel.Instance.flavor		     = new String( c_str( flavor ) );
		QuickSetupViewModel.Instance.defaultFilePath = new String( c_str( defaultFilePath ) );
		QuickSetupViewModel.Instance.defaultCountry  = new String( c_str( defaultCountry ) );
		QuickSetupViewModel.Instance.showWarn = isExpressSetup;
	}

	[return: System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )]
	internal static unsafe bool QuickSetupGetShowWarning( QuickSetupTasksViewModel* h )
	{
		return QuickSetupViewModel.Instance.showWarn;
	}

	internal static unsafe QuickSetupWindow* QuickSetupWindowCopy( QuickSetupWindow* h, QuickSetupWindow* pOther )
	{
		return h;
	}

	internal static unsafe QuickSetupWindow* QuickSetupWindowInit( QuickSetupWindow* h )
	{
		return h;
	}

	/// <summary>
	/// The parent HWND is passed to the control and set as its owner. ShowDialog is modal, so this
	/// returns only after the dialog closes, and it returns the parent handle, not the dialog's.
	/// </summary>
	internal static unsafe HWND__* ShowQuickSetupWindow( HWND__* parent, int x, int y, int width, int height )
	{
		SetUp.Windows.ESIMainUserControl userControl = null;
		WindowInteropHelper helper = null;
		userControl = new SetUp.Windows.ESIMainUserControl(new IntPtr(parent));
		userControl.Top    = y;
		userControl.Left   = x;
		userControl.Width  = width;
		userControl.Height = height;

		helper = new WindowInteropHelper(userControl);
		helper.Owner = new IntPtr(parent);
		userControl.ShowDialog();

		return parent;
	}
	internal static unsafe HWND__* QuickSetupWindowHandle()
	{
		return m_QuickSetupWindowHandle;
	}
	internal static unsafe SetUpTasksStartWorkWindow* SetUpTasksStartWorkWindowCopy( SetUpTasksStartWorkWindow* h, SetUpTasksStartWorkWindow* pOther )
	{
		return h;
	}

	internal static unsafe SetUpTasksStartWorkWindow* SetUpTasksStartWorkWindowInit( SetUpTasksStartWorkWindow* h )
	{
		return h;
	}
	internal static unsafe HWND__* SetUpTasksStartWorkWindowHandle()
	{
		return m_SetUpTasksStartWorkWindowHandle;
	}

	/// <summary>
	/// Handles no messages and always returns zero.
	/// </summary>
	internal static IntPtr SetUpTasksStartWorkWndProc( IntPtr __unnamed000, int msg, IntPtr __unnamed002, IntPtr lParam, ref bool @__unnamed004 )
	{
		return System.IntPtr.Zero;
	}

	internal static unsafe SetUpTasksViewModel* SetUpTasksViewModelInit( SetUpTasksViewModel* h )
	{
		return h;
	}
	internal static unsafe void SetUpTasksViewModelDestroy( SetUpTasksViewModel* h )
	{
	}

	/// <summary>
	/// The counts are passed to the singleton as they are. No range checks happen here.
	/// </summary>
	internal static unsafe void SetUpTasksSetContacts( SetUpTasksViewModel* h, int customers, int vendors, int employees )
	{
		SetUpTasksWPFViewModel.Instance.setContacts( customers, vendors, employees );
	}
	internal static unsafe void SetUpTasksSetAccounts( SetUpTasksViewModel* h, int bankAccounts, int ccAccounts )
	{
		SetUpTasksWPFViewModel.Instance.setAccounts( bankAccounts, ccAccounts );
	}
	internal static unsafe void SetUpTasksSetItems( SetUpTasksViewModel* h, int serv, int nonInv, int inv )
	{
		SetUpTasksWPFViewModel.Instance.setItems( serv, nonInv, inv );
	}
	/// <summary>
	/// The XML text is copied into a managed string. The XML is not parsed here.
	/// </summary>
	internal static unsafe void SetUpTasksSetContactNames( SetUpTasksViewModel* h, char* contactsXML )
	{
		SetUpTasksWPFViewModel.Instance.contactNameXML = new String( contactsXML );
	}

	internal static unsafe void SetUpTasksSetAccountNames( SetUpTasksViewModel* h, char* accntsXML )
	{
		SetUpTasksWPFViewModel.Instance.accntNameXML = new String( accntsXML );
	}

	internal static unsafe void SetUpTasksSetItemNames( SetUpTasksViewModel* h, char* itemsXML )
	{
		SetUpTasksWPFViewModel.Instance.qbItemsXML = new String( itemsXML );
	}
	/// <summary>
	/// The start position and size are stored on the singleton for the setup window to read.
	/// </summary>
	internal static unsafe void SetUpTasksSetBounds( SetUpTasksViewModel* h, int sX, int sY, int sW, int sH )
	{
		SetUpTasksWPFViewModel.Instance.StartX = sX;
		SetUpTasksWPFViewModel.Instance.StartY = sY;
		SetUpTasksWPFViewModel.Instance.SWidth = sW;
		SetUpTasksWPFViewModel.Instance.SHeight = sH;
	}
	/// <summary>
	/// Same release chain as the calendar events wrapper, applied to the setup-tasks events
	/// wrapper.
	/// </summary>
	internal static unsafe void SetUpTasksEventWrapperRelease( SetUpTasksViewModelEventWrapper* h )
	{
		ViewModelEventsSetUpTasksWrapper* wrapper = *(ViewModelEventsSetUpTasksWrapper**)h;
		if( wrapper != null )
		{
			SetUpTasksEventsWrapperDelete( wrapper, 1 );
		}
	}
	/// <summary>
	/// Bit 0 of flags decides whether native memory is freed after the GCHandle is released.
	/// </summary>
	internal static unsafe void* SetUpTasksEventsWrapperDelete( ViewModelEventsSetUpTasksWrapper* h, uint flags )
	{
		SetUpTasksEventsWrapperDestroy( h );
		if( ( flags & 1 ) != 0 )
		{
			delete( (void*)h );
		}
		return h;
	}
	internal static unsafe void SetUpTasksEventsWrapperDestroy( ViewModelEventsSetUpTasksWrapper* h )
	{
		SetUpTasksEventsRootFree( (SetUpTasksEventsRoot*)h );
	}

	/// <summary>
	/// Allocates an empty GCHandle; SetUpTasksEventsRootAssign later points it at the events
	/// object.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe SetUpTasksEventsRoot* SetUpTasksEventsRootInit( SetUpTasksEventsRoot* handle )
	{
		*(void**)handle = System.Runtime.InteropServices.GCHandle.ToIntPtr( System.Runtime.InteropServices.GCHandle.Alloc( null ) ).ToPointer();
		return handle;
	}

	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe void SetUpTasksEventsRootFree( SetUpTasksEventsRoot* handle )
	{
		IntPtr ptr = new System.IntPtr( *(void**)handle );
		System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)ptr;
		gchandle.Free();
		*(void**)handle = null;
	}

	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe SetUpTasksEventsRoot* SetUpTasksEventsRootAssign( SetUpTasksEventsRoot* handle, SetUpTasksViewModelEvents h )
	{
		IntPtr ptr = new System.IntPtr( *(void**)handle );
		System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)ptr;
		gchandle.Target = h;

		return handle;
	}
	/// <summary>
	/// Reads the HWND held in the first field of the native window struct.
	/// </summary>
	internal static unsafe HWND__* SetUpTasksWindowHandle( SetUpTasksWindow* h )
	{
		return *(HWND__**)h;
	}
	internal static unsafe SetUpTasksWindow* SetUpTasksWindowInit( SetUpTasksWindow* h )
	{
		return h;
	}
	/// <summary>
	/// Show is modeless, so this returns at once with the parent handle. Each call creates a new
	/// SetupWindowMain.
	/// </summary>
	internal static unsafe HWND__* ShowSetUpTasksWindow( HWND__* parent, int x, int y, int width, int height, [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )] bool launchQBPadLater, [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )] bool launchImportLeads )
	{
		SetUp.SetupWindowMain setupWindow = null;
		setupWindow = new SetUp.SetupWindowMain(launchQBPadLater, launchImportLeads);
		setupWindow.QBParent = new System.IntPtr( parent );
		setupWindow.Show();
		return parent;
	}
	/// <summary>
	/// Shares SaveRPTState with StickyNoteSaveState.
	/// </summary>
	internal static void SetUpTasksSaveState()
	{
		SaveRPTState();
	}

	/// <summary>
	/// The HRESULT is stored as the first int of the exception object.
	/// </summary>
	internal static unsafe CAtlException* AtlExceptionInit( CAtlException* h, int hr )
	{
		*(int*)h = hr;
		return h;
	}
	/// <summary>
	/// Always returns 0 after deleting the critical section.
	/// </summary>
	internal static unsafe int CriticalSectionTerm( CComCriticalSection* h )
	{
		DeleteCriticalSection( (_RTL_CRITICAL_SECTION*)h ); return 0;
	}
	/// <summary>
	/// Passes the source's raw p to AtlComPtrAssign and returns h, so assignments can be chained.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe CComPtr* ComPtrAssign( CComPtr* h, CComPtr* lp )
	{
		AtlComPtrAssign( (ey*)h, (*lp).p );
		return h;
	}
	/// <summary>
	/// Same as ComPtrAssign, but goes through AtlComQIPtrAssign.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe CComQIPtr* ComQIPtrAssign( CComQIPtr* h, CComQIPtr* lp )
	{
		AtlComQIPtrAssign( (en*)h, (*lp).p );
		return h;
	}
	internal static unsafe void ComPtrDestroy( en* h )
	{
		bdd( (ez*)( h ) );
	}

	/// <summary>
	/// After copying, a non-null source that produced a null destination means the allocation
	/// failed. That case is raised as an error HRESULT through AtlThrow.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe CComBSTR* BstrAssign( CComBSTR* h, CComBSTR* src )
	{
		*(char**)h = BstrCopy( src );
		if( ( !BstrIsNull( src ) && BstrIsNull( h ) ) ) AtlThrow( E_OUTOFMEMORY );
		return h;
	}

	/// <summary>
	/// Returns null for a null BSTR. Otherwise it allocates a copy through the byte-length APIs.
	/// </summary>
	internal static unsafe char* BstrCopy( CComBSTR* h )
	{
		if( BstrIsNull( h ) )
		{
			return null;
		}
		else if( *(char**)h != null )
		{
			// Copying by SysStringByteLen keeps embedded NULs and odd byte counts; a 3-char BSTR
			// copies 6 bytes.
			return SysAllocStringByteLen( (sbyte*)( *(char**)h ), SysStringByteLen( *(char**)h ) );
		}
		else
		{
			return SysAllocStringByteLen( null, 0 );
		}
	}
	[return: System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )]
	internal static unsafe bool BstrIsNull( CComBSTR* h )
	{
		return ( *(char**)h == null ) ? true : false;
	}

	/// <summary>
	/// The destination's type field is zeroed before copying, so VariantCopy finds an empty variant
	/// and has nothing of its own to clear.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe CComVariant* VariantCopyConstruct( CComVariant* h, CComVariant* varSrc )
	{
		*(short*)h = 0;
		VariantInternalCopyChecked( h, (tagVARIANT*)varSrc );
		return h;
	}

	internal static unsafe int VariantInternalCopy( CComVariant* h, tagVARIANT* pSrc )
	{
		return (int)( VariantCopy( (tagVARIANT*)( h ), pSrc ) );
	}

	/// <summary>
	/// On a negative HRESULT, the destination gets type code 10 and the failure code at byte offset
	/// 8, then AtlThrow raises hr. A successful copy returns normally.
	/// </summary>
	internal static unsafe void VariantInternalCopyChecked( CComVariant* h, tagVARIANT* pSrc )
	{
		int hr = VariantInternalCopy( h, pSrc );
		if( hr < 0 )
		{
			*(short*)h = 10;
			*(int*)( (byte*)h + 8 ) = hr;
			AtlThrow( hr );
		}
	}

	/// <summary>
	/// Works as a move: s takes the handle and h is left null. If h held handle X, afterwards s
	/// holds X and h holds null.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe CHandle* HandleCopyConstruct( CHandle* s, CHandle* h )
	{
		*(void**)s = null; HandleAttach( s, HandleDetach( h ) );
		return s;
	}
	internal static unsafe void HandleAttach( CHandle* s, void* h )
	{
		*(void**)s = h;
	}
	/// <summary>
	/// Returns the stored handle and nulls the source, so only one owner keeps it.
	/// </summary>
	internal static unsafe void* HandleDetach( CHandle* h )
	{
		void* hRet;
		void* tmp = *(void**)h;
		*(void**)h = null; hRet = tmp;
		return hRet;
	}
	/// <summary>
	/// Does nothing and returns h.
	/// </summary>
	internal static unsafe CAtlReleaseManagedClassFactories* ReleaseManagedClassFactoriesInit( CAtlReleaseManagedClassFactories* h )
	{
		return h;
	}
	/// <summary>
	/// Moves the key and the field after it from the source to the new object. The source is
	/// left null with that field zeroed by RegKeyDetach.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe CRegKey* RegKeyCopyConstruct( CRegKey* h, CRegKey* key )
	{
		*(void**)h = null;*(int*)( (byte*)h + IntPtr.Size ) = *(int*)( (byte*)key + IntPtr.Size );
		RegKeyAttach( h, RegKeyDetach( key ) );
		return h;
	}
	/// <summary>
	/// Returns the previous key and clears both the key and the int field that follows it.
	/// </summary>
	internal static unsafe HKEY__* RegKeyDetach( CRegKey* h )
	{
		HKEY__* hRet;
		HKEY__* tmp = *(HKEY__**)h;
		*(void**)h = null;*(int*)( (byte*)h + IntPtr.Size ) = 0;
		hRet = tmp;
		return hRet;
	}
	/// <summary>
	/// Attach sets the field after the key to zero whatever the source held. RegKeyCopyConstruct
	/// therefore copies that field before attaching.
	/// </summary>
	internal static unsafe void RegKeyAttach( CRegKey* h, HKEY__* hKey )
	{
		*(HKEY__**)h = hKey;*(int*)( (byte*)h + IntPtr.Size ) = 0;
	}
	internal static unsafe en* ComPtrAssignUnknown( en* h, IUnknown* lp )
	{
		bde( (ez*)h, lp );
		return h;
	}
	/// <summary>
	/// Ignores pOther and returns h; sticky note data lives in the managed singleton.
	/// </summary>
	internal static unsafe StickyNoteViewModel* StickyNoteViewModelCopy( StickyNoteViewModel* h, StickyNoteViewModel* pOther )
	{
		return h;
	}

	internal static unsafe StickyNoteViewModel* StickyNoteViewModelInit( StickyNoteViewModel* h )
	{
		return h;
	}
	internal static unsafe void StickyNoteViewModelDestroy( StickyNoteViewModel* h )
	{
	}

	/// <summary>
	/// Copies the NUL-terminated note text into the singleton's Note property.
	/// </summary>
	internal static unsafe void StickyNoteSetNote( StickyNoteViewModel* h, char* value )
	{
		QBStickyNotes.ViewModel.StickyNoteViewModel.Instance.Note = new String( value );
	}
	/// <summary>
	/// The bounds go to the shared sticky note view model, in the same way as SetUpTasksSetBounds.
	/// </summary>
	internal static unsafe void StickyNoteSetBounds( StickyNoteViewModel* h, int sX, int sY, int sW, int sH )
	{
		QBStickyNotes.ViewModel.StickyNoteViewModel.Instance.StartX = sX;
		QBStickyNotes.ViewModel.StickyNoteViewModel.Instance.StartY = sY;
		QBStickyNotes.ViewModel.StickyNoteViewModel.Instance.SWidth = sW;
		QBStickyNotes.ViewModel.StickyNoteViewModel.Instance.SHeight = sH;
	}
	/// <summary>
	/// Same release chain as the other events wrappers, applied to the sticky note wrapper.
	/// </summary>
	internal static unsafe void StickyNoteEventWrapperRelease( StickyNoteViewModelEventWrapper* h )
	{
		ViewModelEventsStickyNoteWrapper* wrapper = *(ViewModelEventsStickyNoteWrapper**)h;
		if( wrapper != null )
		{
			StickyNoteEventsWrapperDelete( wrapper, 1 );
		}
	}
	internal static unsafe void* StickyNoteEventsWrapperDelete( ViewModelEventsStickyNoteWrapper* h, uint flags )
	{
		StickyNoteEventsWrapperDestroy( h );
		if( ( flags & 1 ) != 0 )
		{
			delete( (void*)h );
		}
		return h;
	}
	internal static unsafe void StickyNoteEventsWrapperDestroy( ViewModelEventsStickyNoteWrapper* h )
	{
		StickyNoteEventsRootFree( (StickyNoteEventsRoot*)h );
	}
	/// <summary>
	/// Allocates an empty GCHandle; StickyNoteEventsRootAssign sets its target later.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe StickyNoteEventsRoot* StickyNoteEventsRootInit( StickyNoteEventsRoot* handle )
	{
		*(void**)handle = System.Runtime.InteropServices.GCHandle.ToIntPtr( System.Runtime.InteropServices.GCHandle.Alloc( null ) ).ToPointer();
		return handle;
	}
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe void StickyNoteEventsRootFree( StickyNoteEventsRoot* handle )
	{
		IntPtr ptr = new System.IntPtr( *(void**)handle );
		System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)ptr;
		gchandle.Free();
		*(void**)handle = null;
	}

	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe StickyNoteEventsRoot* StickyNoteEventsRootAssign( StickyNoteEventsRoot* handle, StickyNoteViewModelEvents pOther )
	{
		IntPtr ptr = new System.IntPtr( *(void**)handle );
		System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)ptr;
		gchandle.Target = pOther;

		return handle;
	}
	internal static unsafe StickyNoteWindow* StickyNoteWindowCopy( StickyNoteWindow* h, StickyNoteWindow* pOther )
	{
		return h;
	}
	internal static unsafe StickyNoteWindow* StickyNoteWindowInit( StickyNoteWindow* h )
	{
		return h;
	}
	/// <summary>
	/// Each call creates a new container and shows it modelessly. It returns the owner handle, not
	/// the container's.
	/// </summary>
	internal static unsafe HWND__* ShowStickyNoteWindow( HWND__* ownerHwnd, int x, int y, int width, int height )
	{

		QBStickyNotes.StickyNoteContainer stickyNoteContainer = null;

		stickyNoteContainer = new QBStickyNotes.StickyNoteContainer();
		stickyNoteContainer.QBParent = new System.IntPtr( ownerHwnd );
		stickyNoteContainer.Show();

		return ownerHwnd;
	}
	internal static void StickyNoteSaveState()
	{
		SaveRPTState();
	}

	internal static unsafe StringHelper* StringHelperInit( StringHelper* h )
	{
		return h;
	}
	/// <summary>
	/// Stores the collection wrapper pointer in the first slot of h.
	/// </summary>
	internal static unsafe ToDoQbEntityCollection* ToDoQbEntityCollectionInit( ToDoQbEntityCollection* h, ToDoQbEntityCollectionWrapper* pWrapper )
	{
		*(ToDoQbEntityCollectionWrapper**)h = pWrapper;
		return h;
	}

	/// <summary>
	/// Returns the wrapper pointer held in the entity's first slot.
	/// </summary>
	internal static unsafe ToDoQbEntityWrapper* ToDoQbEntityGetWrapper( ToDoQbEntity* h )
	{
		return *(ToDoQbEntityWrapper**)h;
	}

	internal static unsafe ToDoCenterViewModel* ToDoCenterViewModelInit( ToDoCenterViewModel* h )
	{
		return h;
	}
	internal static unsafe void ToDoCenterViewModelDestroy( ToDoCenterViewModel* h )
	{
	}

	/// <summary>
	/// Sets the connection string on the repository singleton. It should be set before the company
	/// file is opened.
	/// </summary>
	internal static unsafe void ToDoSetConnectionString( ToDoCenterViewModel* h, char* value )
	{
		ToDoRepository.Instance.DbConnectionString = new String( value );
	}
	internal static unsafe void ToDoCompanyFileOpened( ToDoCenterViewModel* h, char* filename )
	{
		String valueStr = null;
		valueStr = new String( filename );
		ToDoRepository.Instance.CoFileOpened( valueStr );
	}
	internal static unsafe void ToDoCompanyFileClosed( ToDoCenterViewModel* h )
	{
		// CoFileClosed is called on the type, not on the instance.
		ToDoRepository.CoFileClosed();
	}
	internal static unsafe void ToDoNotifyModel( ToDoCenterViewModel* h, ToDoModelWrapper* ptrToDoModel )
	{
		ToDoRepository.Instance.HandleEdListNotification( ToDoModelRootTarget( (ToDoModelRoot*)ptrToDoModel ), false );
	}
	internal static unsafe void ToDoNotifyModelFlagged( ToDoCenterViewModel* h, ToDoModelWrapper* ptrToDoModel )
	{
		ToDoRepository.Instance.HandleEdListNotification( ToDoModelRootTarget( (ToDoModelRoot*)ptrToDoModel ), true );
	}
	/// <summary>
	/// The string key "1" or "2" picks which entity loader handles the add or delete. The entity
	/// comes from the wrapper's GCHandle.
	/// </summary>
	internal static unsafe void ToDoAddEntityType1( ToDoCenterViewModel* h, ToDoQbEntityWrapper* ptrQbEntity )
	{
		EntityFactory.GetEntityLoader( "1" ).AddNewEntity( ToDoEntityRootTarget( (ToDoQbEntityRoot*)ptrQbEntity ) );
	}
	internal static unsafe void ToDoAddEntityType2( ToDoCenterViewModel* h, ToDoQbEntityWrapper* ptrQbEntity )
	{
		EntityFactory.GetEntityLoader( "2" ).AddNewEntity( ToDoEntityRootTarget( (ToDoQbEntityRoot*)ptrQbEntity ) );
	}
	internal static unsafe void ToDoDeleteEntityType1( ToDoCenterViewModel* h, ToDoQbEntityWrapper* ptrQbEntity )
	{
		EntityFactory.GetEntityLoader( "1" ).DeleteEntity( ToDoEntityRootTarget( (ToDoQbEntityRoot*)ptrQbEntity ) );
	}
	internal static unsafe void ToDoDeleteEntityType2( ToDoCenterViewModel* h, ToDoQbEntityWrapper* ptrQbEntity )
	{
		EntityFactory.GetEntityLoader( "2" ).DeleteEntity( ToDoEntityRootTarget( (ToDoQbEntityRoot*)ptrQbEntity ) );
	}
	/// <summary>
	/// The handler is disposed before the wrapper is deleted, because it is reached through the
	/// wrapper's GCHandle, which delete frees. The field is nulled afterwards, so a repeat call
	/// does nothing.
	/// </summary>
	internal static unsafe void ToDoReleaseEvents()
	{
		if( mToDoEventsWrapper != null )
		{
			System.IDisposable disposeObj = BGetCurHandler( (ToDoViewModelEventsRoot*)mToDoEventsWrapper );
			if( disposeObj != null )
			{
				disposeObj.Dispose();
			}
			ToDoViewModelEventsWrapper* tmp = mToDoEventsWrapper;
			if( tmp != null )
			{
				ToDoEventsWrapperDelete( tmp, 1 );
			}
			mToDoEventsWrapper = null;
		}
	}
	internal static unsafe void* ToDoEventsWrapperDelete( ToDoViewModelEventsWrapper* h, uint flags )
	{
		ToDoEventsWrapperDestroy( h );
		if( ( flags & 1 ) != 0 )
		{
			delete( (void*)h );
		}
		return h;
	}
	internal static unsafe void ToDoEventsWrapperDestroy( ToDoViewModelEventsWrapper* h )
	{
		ToDoEventsRootFree( (ToDoViewModelEventsRoot*)h );
	}
	/// <summary>
	/// Reads the GCHandle from the first slot of the entity root and returns its target cast to
	/// QbEntity.
	/// </summary>
	internal static unsafe ToDoCenter.Model.QbEntity ToDoEntityRootTarget( ToDoQbEntityRoot* h )
	{
		IntPtr ptr = new System.IntPtr( *(void**)h );
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)ptr;
		return (ToDoCenter.Model.QbEntity)handle.Target;
	}
	internal static unsafe ToDoCenter.Model.ToDoModel ToDoModelRootTarget( ToDoModelRoot* h )
	{
		IntPtr ptr = new System.IntPtr( *(void**)h );
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)ptr;
		return (ToDoCenter.Model.ToDoModel)handle.Target;
	}
	/// <summary>
	/// Allocates an empty GCHandle for the to-do events root.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe ToDoViewModelEventsRoot* ToDoEventsRootInit( ToDoViewModelEventsRoot* handle )
	{
		*(void**)handle = System.Runtime.InteropServices.GCHandle.ToIntPtr( System.Runtime.InteropServices.GCHandle.Alloc( null ) ).ToPointer();
		return handle;
	}
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe void ToDoEventsRootFree( ToDoViewModelEventsRoot* handle )
	{
		IntPtr ptr = new System.IntPtr( *(void**)handle );
		System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)ptr;
		gchandle.Free();
		*(void**)handle = null;
	}
}
