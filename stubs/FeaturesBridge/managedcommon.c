/* Stand-in for the host's native FeaturesBridge.DLL: the exports ManagedCommon's ProxyToQb calls.
 * Company facts come from the settings file, commands and events sent to the host go to the log. */
#include "featuresbridge.h"
#include <stdlib.h>
#include <string.h>

static char *setting_or_empty(const char *key)
{
    char *value = fb_setting(key);
    return value ? value : strdup("");
}

static int setting_is(const char *key, const char *expected)
{
    char *value = fb_setting(key);
    int same = value && strcmp(value, expected) == 0;
    free(value);
    return same;
}

static void log_text(const char *what, const uint16_t *text)
{
    char *utf8 = fb_utf8(text);
    fb_log("%s %s", what, utf8);
    free(utf8);
}

void ExecQBCommand(const uint16_t *command) { log_text("ExecQBCommand", command); }

void TrackLeftNavWPFStringEvents(const uint16_t *event) { log_text("TrackLeftNavWPFStringEvents", event); }

char *GetApplicationEdition(void) { return setting_or_empty("ApplicationEdition"); }

void GetAppInstallDate(int *date) { *date = (int)fb_setting_long("AppInstallDate", 0); }

char *GetUserIndustry(void) { return setting_or_empty("UserIndustry"); }

int GetIsInventoryEnabled(void) { return setting_is("InventoryEnabled", "1"); }

int GetIsEstimatingEnabled(void) { return setting_is("EstimatingEnabled", "1"); }

long long GetACEVariableNum(const char *name)
{
    char key[256] = "ACE.";
    strncat(key, name, sizeof key - 5);
    return fb_setting_long(key, 0);
}

void DisplayQBReport(const uint16_t *report_id, int report_type)
{
    char *id = fb_utf8(report_id);
    fb_log("DisplayQBReport %s %d", id, report_type);
    free(id);
}

void LoadFavoriteReports(void) { fb_log("LoadFavoriteReports"); }

/* The host's locale code (0 US, 1 Canada, 2 UK): setting Locale, else 0. */
int GetLocale(void) { return (int)fb_setting_long("Locale", 0); }

void LaunchAddFavoriteReports(void) { fb_log("LaunchAddFavoriteReports"); }
