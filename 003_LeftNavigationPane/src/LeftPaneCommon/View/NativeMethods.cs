/*
 * Declares the same urlmon CoInternetSetFeatureEnabled import for the view layer; the function
 * switches a browser feature control and reports an HRESULT.
 */
using System;
using System.Security;
using System.Runtime.InteropServices;
using LeftNavigationPane.MyApplications.Model;

namespace LeftNavigationPane.LeftPaneCommon.View
{
    internal static class NativeMethods
    {
        /// <summary>
        /// ExactSpelling means the entry point is looked up by this exact name, with no A or W
        /// suffix added.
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
