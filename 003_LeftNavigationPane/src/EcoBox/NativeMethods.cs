/*
 * Declares a P/Invoke binding to urlmon's CoInternetSetFeatureEnabled, which turns a browser
 * feature control on or off and returns an HRESULT as Int32.
 */
using System;
using System.Security;
using System.Runtime.InteropServices;
using LeftNavigationPane.MyApplications.Model;

namespace LeftNavigationPane.EcoBox
{
    internal static class NativeMethods
    {
        /// <summary>
        /// SuppressUnmanagedCodeSecurity skips the per-call stack walk for the unmanaged-code
        /// permission; callers pass a feature number, flags and the state they want.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        [SecurityCritical]
        [DllImport("urlmon.dll", CharSet = CharSet.Ansi, ExactSpelling = true)]
        internal static extern Int32 CoInternetSetFeatureEnabled(
            Int32 featureEntry,
            Int32 dwFlags,
            bool fEnable);
    }
}
