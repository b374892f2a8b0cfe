using System.Runtime.InteropServices;

namespace ManagedCommon.Utils
{
    /// <summary>
    /// The managed parts' calls into the host program, through its native FeaturesBridge.DLL.
    /// </summary>
    public class ProxyToQb
    {
        /// <summary>Runs a host command (qbw:...).</summary>
        public void ExecQBCommand(string command)
        {
            NativeExecQBCommand(command);
        }

        public void TrackLeftNavWPFStringEvents(string trackEvent)
        {
            NativeTrackLeftNavWPFStringEvents(trackEvent);
        }

        /// <summary>Whether the host is the Canadian or the UK edition.</summary>
        public bool IsCountryCAUK()
        {
            int locale = GetLocale();
            return locale == 1 || locale == 2;
        }

        public string GetApplicationEdition()
        {
            return NativeGetApplicationEdition();
        }

        /// <summary>The date of the program's first install, as the host keeps it.</summary>
        public void GetAppInstallDate(ref int installDate)
        {
            NativeGetAppInstallDate(ref installDate);
        }

        public string GetUserIndustry()
        {
            return NativeGetUserIndustry();
        }

        public bool GetIsInventoryEnabled()
        {
            return NativeGetIsInventoryEnabled();
        }

        public bool GetIsEstimatingEnabled()
        {
            return NativeGetIsEstimatingEnabled();
        }

        /// <summary>A numeric marketing (ACE) variable of the company file, by name.</summary>
        public long GetACEVariableNum(string variableName)
        {
            return NativeGetACEVariableNum(variableName);
        }

        /// <summary>Opens a report: reportType 1 for a standard or industry report, 0 for a memorized one.</summary>
        public void DisplayQBReport(string reportId, int reportType)
        {
            NativeDisplayQBReport(reportId, reportType);
        }

        /// <summary>Asks the host to hand its favourite reports to the reports pane.</summary>
        public void LoadFavoriteReports()
        {
            NativeLoadFavoriteReports();
        }

        /// <summary>The host's locale code: 0 US, 1 Canada, 2 UK.</summary>
        public int GetLocale()
        {
            return NativeGetLocale();
        }

        public void LaunchAddFavoriteReports()
        {
            NativeLaunchAddFavoriteReports();
        }

        [DllImport("FeaturesBridge.DLL", EntryPoint = "ExecQBCommand", CharSet = CharSet.Unicode)]
        private static extern void NativeExecQBCommand(string command);

        [DllImport("FeaturesBridge.DLL", EntryPoint = "TrackLeftNavWPFStringEvents", CharSet = CharSet.Unicode)]
        private static extern void NativeTrackLeftNavWPFStringEvents(string trackEvent);

        [DllImport("FeaturesBridge.DLL", EntryPoint = "GetApplicationEdition", CharSet = CharSet.Ansi)]
        private static extern string NativeGetApplicationEdition();

        [DllImport("FeaturesBridge.DLL", EntryPoint = "GetAppInstallDate")]
        private static extern void NativeGetAppInstallDate(ref int installDate);

        [DllImport("FeaturesBridge.DLL", EntryPoint = "GetUserIndustry", CharSet = CharSet.Ansi)]
        private static extern string NativeGetUserIndustry();

        [DllImport("FeaturesBridge.DLL", EntryPoint = "GetIsInventoryEnabled")]
        private static extern bool NativeGetIsInventoryEnabled();

        [DllImport("FeaturesBridge.DLL", EntryPoint = "GetIsEstimatingEnabled")]
        private static extern bool NativeGetIsEstimatingEnabled();

        [DllImport("FeaturesBridge.DLL", EntryPoint = "GetACEVariableNum", CharSet = CharSet.Ansi)]
        private static extern long NativeGetACEVariableNum(string variableName);

        [DllImport("FeaturesBridge.DLL", EntryPoint = "DisplayQBReport", CharSet = CharSet.Unicode)]
        private static extern void NativeDisplayQBReport(string reportId, int reportType);

        [DllImport("FeaturesBridge.DLL", EntryPoint = "LoadFavoriteReports")]
        private static extern void NativeLoadFavoriteReports();

        [DllImport("FeaturesBridge.DLL", EntryPoint = "GetLocale")]
        private static extern int NativeGetLocale();

        [DllImport("FeaturesBridge.DLL", EntryPoint = "LaunchAddFavoriteReports")]
        private static extern void NativeLaunchAddFavoriteReports();
    }
}
