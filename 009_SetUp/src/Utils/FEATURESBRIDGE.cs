using System.Runtime.InteropServices;

namespace SetUp.Utils
{
    /// <summary>
    /// The host's FeaturesBridge.DLL functions the set-up part calls.
    /// </summary>
    public class FEATURESBRIDGE
    {
        /// <summary>Whether data-sync set-up has finished for the open company file.</summary>
        [DllImport("FeaturesBridge.DLL")]
        public static extern bool IsDataSyncSetupComplete();

        /// <summary>Opens the page in the host's modal in-program browser.</summary>
        [DllImport("FeaturesBridge.DLL", CharSet = CharSet.Unicode)]
        public static extern void StartWorksLaunchBrowserModal(string url);
    }
}
