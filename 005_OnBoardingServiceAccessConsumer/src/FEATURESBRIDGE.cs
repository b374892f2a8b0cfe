using System.Runtime.InteropServices;

namespace OnBoardingServiceAccess.Consumer
{
  /// <summary>
  /// The host's native bridge: the URL the host's service settings hold for a key such as
  /// "OnBoardingService.FindAccountsURL", or null when it holds none.
  /// </summary>
  internal class FEATURESBRIDGE
  {
    [DllImport("FeaturesBridge.DLL", CharSet = CharSet.Ansi)]
    public static extern string LookupSBSSettingsFor([MarshalAs(UnmanagedType.LPStr)] string key);
  }
}
