using System.Runtime.InteropServices;

namespace SetUp.Utils
{
    /// <summary>
    /// Host services of the set-up (ESI) windows: the host's warning box and its help-topic lookup.
    /// </summary>
    public class ESIUtility
    {
        [DllImport("FeaturesBridge.DLL", EntryPoint = "ESIUtility_ShowWarningMessage", CharSet = CharSet.Unicode)]
        public static extern void ShowWarningMessage(string message);

        /// <summary>The host command that opens the help topic with this id.</summary>
        [DllImport("FeaturesBridge.DLL", EntryPoint = "ESIUtility_GetQBHAPId", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.LPStr)]
        public static extern string GetQBHAPId(string hapId);
    }
}
