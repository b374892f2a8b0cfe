/*
 * Bridges managed code to exports of FeaturesBridge.DLL. Tracking.TrackEvent passes a tracking
 * code to the native TrackFormObjEvent and logs any exception at debug level instead of
 * rethrowing, so a missing or failing DLL does not stop the caller. FEATURESBRIDGE declares the
 * rest of the imports. The DLL is resolved on first call, and the other extern calls reach native
 * code with no managed wrapper or error handling.
 */
using System;

using System.Runtime.InteropServices;
using ManagedCommon.Utils.Tracing;


namespace LeftNavigationPane.Utils
{
    public class Tracking
    {
        public static void TrackEvent(Constants.TrackingCode code)
        {
            try
            {
                // The enum is passed as its numeric value, widened or cast to UInt64.
                FEATURESBRIDGE.TrackFormObjEvent((UInt64)code);
            }
            catch (Exception ex)
            {
                // Load failures such as DllNotFoundException or EntryPointNotFoundException
                // surface here on first use and are only traced.
                TraceMessage.Debug(ex.ToString());
            }
        }
    }

    class FEATURESBRIDGE
    {
        [DllImport(@"FeaturesBridge.DLL")]
        public static extern void TrackFormObjEvent(UInt64 code);

        /// <summary>Asks the host to hand the entity's due transactions to the Do-Today pane again.</summary>
        [DllImport(@"FeaturesBridge.DLL")]
        public static extern void LoadDueTxnData(long entityId);

        /// <summary>Asks the host to hand today's date to the Do-Today pane (SetDateToday).</summary>
        [DllImport(@"FeaturesBridge.DLL")]
        public static extern void LoadTodayDate();

        /// <summary>
        /// Ansi marshalling converts the returned native string into a managed string.
        /// </summary>
        [DllImport(@"FeaturesBridge.DLL", CharSet = CharSet.Ansi)]
        public static extern string GetSyncError();

        [DllImport(@"FeaturesBridge.DLL", CharSet = CharSet.Ansi)]
        public static extern string GetOnlineBackupError();

        /// <summary>
        /// name is sent as an ANSI string, and C# long is 64-bit, so the native side has to take a
        /// 64-bit integer.
        /// </summary>
        [DllImport(@"FeaturesBridge.DLL", CharSet = CharSet.Ansi)]
        public static extern void SetACEVariableNum(string name, long value);

        /// <summary>
        /// A bool return is marshalled as a 4-byte Win32 BOOL by default, where nonzero means true.
        /// </summary>
        [DllImport(@"FeaturesBridge.DLL")]
        public static extern bool IsIDPEnabled();

        [DllImport(@"FeaturesBridge.DLL")]
        public static extern bool IsInternetConnectionAvailable();

        [DllImport(@"FeaturesBridge.DLL")]
        public static extern bool IsAdminUser();

        [DllImport(@"FeaturesBridge.DLL", CharSet = CharSet.Ansi)]
        public static extern string GetActiveSku();

        [DllImport(@"FeaturesBridge.DLL")]
        public static extern int GetQBMajorVersion();

        [DllImport(@"FeaturesBridge.DLL", CharSet = CharSet.Ansi)]
        public static extern string GetLastSyncTime();

        /// <summary>
        /// The three counts are passed by reference, so the native code can write the results back
        /// into the caller's variables.
        /// </summary>
        [DllImport(@"FeaturesBridge.DLL")]
        public static extern void GetCustVendEmp(ref long customers, ref long vendors, ref long employees);

        /// <summary>
        /// parentHwnd is a window handle passed through unchanged.
        /// </summary>
        [DllImport(@"FeaturesBridge.DLL")]
        public static extern bool CallCatchAll(IntPtr parentHwnd);

        [DllImport(@"FeaturesBridge.DLL")]
        public static extern void CallSyncNow();

        [DllImport(@"FeaturesBridge.DLL")]
        public static extern void EnableFTUForApps();
    }
}
