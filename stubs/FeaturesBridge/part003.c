/* Stand-in for the host's native FeaturesBridge.DLL: the exports the left navigation pane (003)
 * calls. Host facts come from the settings file; requests sent to the host go to the log. */
#include "featuresbridge.h"
#include <stdlib.h>
#include <string.h>

static char *setting_text(const char *key)
{
    char *value = fb_setting(key);
    return value ? value : strdup("");
}

void TrackFormObjEvent(uint64_t code) { fb_log("TrackFormObjEvent %llu", (unsigned long long)code); }

void LoadDueTxnData(long long entity_id) { fb_log("LoadDueTxnData %lld", entity_id); }

void LoadTodayDate(void) { fb_log("LoadTodayDate"); }

char *GetSyncError(void) { return setting_text("SyncError"); }

char *GetOnlineBackupError(void) { return setting_text("OnlineBackupError"); }

void SetACEVariableNum(const char *name, long long value) { fb_log("SetACEVariableNum %s %lld", name, value); }

int IsIDPEnabled(void) { return (int)fb_setting_long("IDPEnabled", 0); }

int IsInternetConnectionAvailable(void) { return (int)fb_setting_long("InternetConnected", 1); }

int IsAdminUser(void) { return (int)fb_setting_long("AdminUser", 0); }

char *GetActiveSku(void) { return setting_text("ActiveSku"); }

int GetQBMajorVersion(void) { return (int)fb_setting_long("MajorVersion", 0); }

char *GetLastSyncTime(void) { return setting_text("LastSyncTime"); }

void GetCustVendEmp(long long *customers, long long *vendors, long long *employees)
{
    *customers = fb_setting_long("Customers", 0);
    *vendors = fb_setting_long("Vendors", 0);
    *employees = fb_setting_long("Employees", 0);
}

/* The host's account set-up flow; the stand-in reports it not finished. */
int CallCatchAll(void *parent) { fb_log("CallCatchAll"); return 0; }

void CallSyncNow(void) { fb_log("CallSyncNow"); }

void EnableFTUForApps(void) { fb_log("EnableFTUForApps"); }
