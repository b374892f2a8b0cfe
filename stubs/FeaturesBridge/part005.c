/* 005's export: the host's service-settings lookup. It answers a service URL key
 * (OnBoardingService.*URL, PAAFService.*URL) with its value in the settings file, NULL when unset. */
#include "featuresbridge.h"

char *LookupSBSSettingsFor(const char *key)
{
    return fb_setting(key);
}
