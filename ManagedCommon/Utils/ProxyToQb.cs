using System.Runtime.InteropServices;

namespace ManagedCommon.Utils
{
    /// <summary>
    /// Facts of the host program the parts ask through FeaturesBridge.DLL.
    /// </summary>
    public class ProxyToQb
    {
        /// <summary>Whether the product is the Canadian or the UK edition.</summary>
        public bool IsCountryCAUK()
        {
            return ProxyToQb_IsCountryCAUK();
        }

        [DllImport("FeaturesBridge.DLL")]
        private static extern bool ProxyToQb_IsCountryCAUK();
    }
}
