using System.Collections.ObjectModel;
using LeftNavigationPane.Utils;

namespace LeftNavigationPane.MyApplications.Model
{
    /// <summary>
    /// The apps the user has bought, as the last app list gave them; the host's marketing (ACE)
    /// variable of their number follows them.
    /// </summary>
    public static class AppRepository
    {
        public static ObservableCollection<ApplicationInfo> PurchasedApps = new ObservableCollection<ApplicationInfo>();

        /// <summary>Set when PurchasedApps changed since the host last heard of it.</summary>
        public static bool _dirty;

        public static void UpdateACEVariables()
        {
            if (!_dirty)
                return;
            FEATURESBRIDGE.SetACEVariableNum("NumberOfPurchasedApps", PurchasedApps.Count);
            _dirty = false;
        }
    }
}
