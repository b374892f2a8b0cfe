/*
 * Passes the set-up windows' questions and commands straight to functions of the host's
 * FeaturesBridge.DLL through P/Invoke, holding no state and checking nothing. Each public wrapper
 * calls one private import and converts only enum values to the integer widths the host takes;
 * strings go as given. The four licence and user checks are static, and the rest need an instance,
 * though with no fields any instance acts the same.
 */
using System.Runtime.InteropServices;

namespace SetUp.Utils
{
    /// <summary>
    /// What the set-up windows ask of the host program and send to it: facts of the product and the open company file
    /// (edition, licence, user, sample file, company details) and commands, usage events and payment-enrolment results.
    /// Each member calls the host's function of the same name in FeaturesBridge.DLL.
    /// </summary>
    public class ProxyToQB
    {
        /// <summary>
        /// The DLL is loaded at the first call to any import, and that call throws
        /// DllNotFoundException if the DLL cannot be found.
        /// </summary>
        private const string Host = "FeaturesBridge.DLL";

        public static bool IsAdminUser() => ProxyToQB_IsAdminUser();

        public static bool IsSampleCompanyFile() => ProxyToQB_IsSampleCompanyFile();

        public static bool IsSingleLicense() => ProxyToQB_IsSingleLicense();

        /// <summary>
        /// The public name is spelled differently from the export it calls; the import below keeps
        /// the export's spelling.
        /// </summary>
        public static bool IsSupportedSKUForEcosysytem() => ProxyToQB_IsSupportedSKUForEcosystem();

        /// <summary>Whether the host's INI settings let the online-account window show.</summary>
        public bool CanShowIPPWindow() => ProxyToQB_CanShowIPPWindow();

        public bool UserHasMAS() => ProxyToQB_UserHasMAS();

        public string GetIndustryName() => ProxyToQB_GetIndustryName();

        public string GetCompanyType() => ProxyToQB_GetCompanyType();

        /// <summary>The legal address as line 1^line 2^city^state^postal code.</summary>
        public string GetLegalAddress() => ProxyToQB_GetLegalAddress();

        public string GetPhoneNumber() => ProxyToQB_GetPhoneNumber();

        public void TrackLoginSync(string eventName) => ProxyToQB_TrackLoginSync(eventName);

        public void TrackFormObjEvent(Constants.TrackingCode code) => ProxyToQB_TrackFormObjEvent((ulong)code);

        public void ExecQBCommand(string command) => ProxyToQB_ExecQBCommand(command);

        public void SetPaafStatusFromESI(short status) => ProxyToQB_SetPaafStatusFromESI(status);

        public void SetIPNPaymentInfoFromESI(short paymentInfo) => ProxyToQB_SetIPNPaymentInfoFromESI(paymentInfo);

        public void SetIpnEmail(string email) => ProxyToQB_SetIpnEmail(email);

        public void SetMerchantOrderID(string orderId) => ProxyToQB_SetMerchantOrderID(orderId);

        /// <summary>
        /// PAAFUpgraderBoarded is sent as 1 and PAAFUpgraderNotBoarded as 2.
        /// </summary>
        public void PAAFEventTracker(PAAFEvents paafEvent) => ProxyToQB_PAAFEventTracker((int)paafEvent);

        /// <summary>
        /// Without an EntryPoint, each import binds to the export with exactly its own name, so
        /// renaming one throws EntryPointNotFoundException at its first call.
        /// </summary>
        [DllImport(Host)] private static extern bool ProxyToQB_IsAdminUser();
        [DllImport(Host)] private static extern bool ProxyToQB_IsSampleCompanyFile();
        [DllImport(Host)] private static extern bool ProxyToQB_IsSingleLicense();
        [DllImport(Host)] private static extern bool ProxyToQB_IsSupportedSKUForEcosystem();
        [DllImport(Host)] private static extern bool ProxyToQB_CanShowIPPWindow();
        [DllImport(Host)] private static extern bool ProxyToQB_UserHasMAS();
        /// <summary>
        /// Without a CharSet, the returned string is read as ANSI, and the runtime frees its native
        /// buffer with CoTaskMemFree after copying it.
        /// </summary>
        [DllImport(Host)] private static extern string ProxyToQB_GetIndustryName();
        [DllImport(Host)] private static extern string ProxyToQB_GetCompanyType();
        [DllImport(Host)] private static extern string ProxyToQB_GetLegalAddress();
        [DllImport(Host)] private static extern string ProxyToQB_GetPhoneNumber();
        /// <summary>
        /// Unicode sends the argument as UTF-16, unlike the ANSI default of the imports without a
        /// CharSet.
        /// </summary>
        [DllImport(Host, CharSet = CharSet.Unicode)] private static extern void ProxyToQB_TrackLoginSync(string eventName);
        [DllImport(Host)] private static extern void ProxyToQB_TrackFormObjEvent(ulong code);
        [DllImport(Host, CharSet = CharSet.Unicode)] private static extern void ProxyToQB_ExecQBCommand(string command);
        [DllImport(Host)] private static extern void ProxyToQB_SetPaafStatusFromESI(short status);
        [DllImport(Host)] private static extern void ProxyToQB_SetIPNPaymentInfoFromESI(short paymentInfo);
        [DllImport(Host, CharSet = CharSet.Unicode)] private static extern void ProxyToQB_SetIpnEmail(string email);
        [DllImport(Host, CharSet = CharSet.Unicode)] private static extern void ProxyToQB_SetMerchantOrderID(string orderId);
        [DllImport(Host)] private static extern void ProxyToQB_PAAFEventTracker(int paafEvent);
    }
}
