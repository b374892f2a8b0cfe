using System.Runtime.InteropServices;

namespace ManagedCommon.Utils
{
    /// <summary>
    /// The managed parts' calls into the host program, through its native FeaturesBridge.DLL.
    /// </summary>
    public class ProxyToQb
    {
        [DllImport("FeaturesBridge.DLL", EntryPoint = "GetLocale")]
        private static extern int NativeGetLocale();

        /// <summary>The host's locale code: 0 US, 1 Canada, 2 UK.</summary>
        public int GetLocale()
        {
            return NativeGetLocale();
        }

        /// <summary>Whether the host is the Canadian or the UK edition.</summary>
        public bool IsCountryCAUK()
        {
            int locale = GetLocale();
            return locale == 1 || locale == 2;
        }
    }
}
