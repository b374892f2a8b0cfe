// The parts of Module1 that the native half held and the files lack: its static fields (set by the
// native half as it creates windows and objects), operator delete for the blocks the host allocates,
// the one string helper, and the host functions it calls, which are exports of FeaturesBridge.DLL.
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[assembly: InternalsVisibleTo("Host")]
[assembly: InternalsVisibleTo("Tests")]

internal unsafe partial class Module1
{
    internal static HWND__* m_AttachDocsWPFWindowHandle, m_DisplayDocsWPFWindowHandle, phwndDocManDataBeingWatched, m_QuickSetupWindowHandle, m_SetUpTasksStartWorkWindowHandle;
    internal static int QBDocsWPFWindowRichIntID, QBDocWPFWindowRichIntID, mDocWindowsHapIdMessage, mLeadWindowsHapIdMessage;
    internal static int _windowMessageID, mCalendarWindowsHapIdMessage, m1099WindowsHapIdMessage, s_getHapIdMsg;
    internal static bool m_DocFileCenterOpen, mIsRunning, _isPcRunning, mIsCalendarRunning, mIsWizardRunning, bIsRunning;
    internal static LeadItemCommandHandler* _leadItemCommandHandler;
    internal static ToDoItemCommandHandler* pEventHandler;
    internal static ToDoViewModelEventsWrapper* mToDoEventsWrapper;

    /// <summary>C++ operator delete: frees a block of the process heap, where the host allocates.</summary>
    internal static void delete(void* p)
    {
        Marshal.FreeHGlobal((IntPtr)p);
    }

    /// <summary>A string handed to the host: a new UTF-16 copy on the process heap (null for null) the host frees.</summary>
    internal static char* StringToChar(string value)
    {
        return (char*)Marshal.StringToHGlobalUni(value);
    }

    /// <summary>An event sink's handler: the host hears of the event.</summary>
    internal static void ToHost(object sink, EventArgs e, string detail = null, [CallerMemberName] string handler = null)
    {
        FeatureEvent(sink.GetType().Name, handler, detail ?? e?.GetType().Name);
    }

    private const string Bridge = "FeaturesBridge.DLL";
    [DllImport(Bridge, CharSet = CharSet.Unicode)] private static extern void FeatureEvent(string sink, string handler, string detail);
    [DllImport(Bridge)] internal static extern void AttachDialogClosedCleanUp();
    [DllImport(Bridge)] internal static extern void DocFormClosedCleanUp();
    [DllImport(Bridge)] internal static extern void MiniDocCenterClosedCleanUp();
    [DllImport(Bridge)] internal static extern void CloseQBForm();
    [DllImport(Bridge)] internal static extern void ReleaseLock();
    [DllImport(Bridge)] internal static extern void SaveLeadRPTState();
    [DllImport(Bridge)] internal static extern void SaveRPTState();
    [DllImport(Bridge)] internal static extern void SaveToDoRPTState();
    [DllImport(Bridge)] internal static extern void SaveQBCalendarState(short viewPreference, short panelPreference);
    [DllImport(Bridge)] internal static extern int GetDocWindowsHapIdMessage();
    [DllImport(Bridge)] internal static extern int GetLeadWindowsHapIdMessage();
    [DllImport(Bridge)] internal static extern int GetCalendarWindowsHapIdMessage();
    [DllImport(Bridge)] internal static extern int GetToDoWindowsHapIdMessage();
    [DllImport(Bridge)] internal static extern int GetWindowsHapIdMessage();
    [DllImport(Bridge)] internal static extern int Get1099WindowsHapIdMsg();
}
