/* Stand-in for the host functions that ManagedCommon's ProxyToQb calls in FeaturesBridge.DLL. */
#include "featuresbridge.h"

/* The host's locale code (0 US, 1 Canada, 2 UK): setting Locale, else 0. */
int GetLocale(void)
{
    return (int)fb_setting_long("Locale", 0);
}
