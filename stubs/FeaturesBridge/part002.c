/* Stand-in for the host side of 002's native calls (NativeMethods in DataSyncUtils): the open company
 * file, the current desktop user, the host's facts and ecosystem switches, and data-sync set-up.
 * The open company file is the file named by the setting company_file (none is open when it is missing
 * or empty); the stand-in keeps that file's cf_sysinfo table in it as key=value lines. The host's facts
 * are the settings company_name, product_id, current_user_id and the switches by name (1 = on).
 * It makes no licence key. */
#include "featuresbridge.h"
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef struct { char path[4096]; } IDBFileMgr;
typedef struct { int registered; } CompanyFileEventsReceiver;

static IDBFileMgr file_mgr;
static CompanyFileEventsReceiver file_events_receiver;

IDBFileMgr *GetNewFileMgrForQBFile(void)
{
    char *path = fb_setting("company_file");
    IDBFileMgr *mgr = NULL;
    if (path && *path) {
        snprintf(file_mgr.path, sizeof file_mgr.path, "%s", path);
        mgr = &file_mgr;
    }
    free(path);
    return mgr;
}

uint16_t GetCurrentUserID(void)
{
    return (uint16_t)fb_setting_long("current_user_id", 0);
}

void ClearKeysOfQBIdentityManager(void)
{
    fb_log("ClearKeysOfQBIdentityManager");
}

static int is_key(const char *line, const char *key)
{
    size_t length = strlen(key);
    return strncmp(line, key, length) == 0 && line[length] == '=';
}

char *GetCFSysInfo(IDBFileMgr *mgr, const char *key)
{
    FILE *file = mgr ? fopen(mgr->path, "r") : NULL;
    char *line = NULL, *value = NULL;
    size_t capacity = 0;
    if (!file)
        return NULL;
    while (!value && getline(&line, &capacity, file) > 0) {
        line[strcspn(line, "\r\n")] = 0;
        if (is_key(line, key))
            value = strdup(line + strlen(key) + 1);
    }
    free(line);
    fclose(file);
    return value;
}

/* Rewrites the table without the key's line, then adds the new value (none when value is NULL). */
int SetCFSysInfo(IDBFileMgr *mgr, const char *key, const char *value)
{
    char temp[4200], *line = NULL;
    size_t capacity = 0;
    FILE *in, *out;
    if (!mgr || !key || !*key || strchr(key, '=') || (value && strpbrk(value, "\r\n")))
        return 0;
    snprintf(temp, sizeof temp, "%s.tmp", mgr->path);
    if (!(out = fopen(temp, "w")))
        return 0;
    if ((in = fopen(mgr->path, "r"))) {
        while (getline(&line, &capacity, in) > 0) {
            line[strcspn(line, "\r\n")] = 0;
            if (*line && !is_key(line, key))
                fprintf(out, "%s\n", line);
        }
        fclose(in);
    }
    free(line);
    if (value)
        fprintf(out, "%s=%s\n", key, value);
    if (fclose(out) != 0 || rename(temp, mgr->path) != 0)
        return 0;
    fb_log("SetCFSysInfo %s %s", key, value ? "written" : "removed");
    return 1;
}

char *GetCurrentCompanyName(void)
{
    return fb_setting("company_name");
}

char *GetLicenseKey(void)
{
    fb_log("GetLicenseKey: none given");
    return NULL;
}

char *GetProductId(void)
{
    return fb_setting("product_id");
}

int IsEcoSystemEnabled(const char *switch_name)
{
    return fb_setting_long(switch_name, 0) != 0;
}

CompanyFileEventsReceiver *RegisterCompanyFileEventsReceiver(void)
{
    file_events_receiver.registered = 1;
    fb_log("RegisterCompanyFileEventsReceiver");
    return &file_events_receiver;
}

static int given(const char *text)
{
    return text && *text;
}

/* Set-up needs an open company file, a realm and the four OAuth values; the table records its state. */
int StartDataSyncSetup(CompanyFileEventsReceiver *at_file_open, IDBFileMgr *mgr, const char *realm,
                       const char *consumer_key, const char *consumer_secret, const char *access_key,
                       const char *access_secret, const char *flow)
{
    if (!mgr || !given(realm) || !given(consumer_key) || !given(consumer_secret) || !given(access_key) || !given(access_secret)) {
        fb_log("StartDataSyncSetup refused: %s", !mgr ? "no company file open" : "realm and OAuth tokens are required");
        return 0;
    }
    if (!SetCFSysInfo(mgr, "DataSyncRealm", realm) || !SetCFSysInfo(mgr, "DataSyncFlow", given(flow) ? flow : NULL)
        || !SetCFSysInfo(mgr, "DataSyncSetup", at_file_open ? "started at file open" : "started"))
        return 0;
    fb_log("StartDataSyncSetup %s realm=%s flow=%s%s", mgr->path, realm, given(flow) ? flow : "-",
           at_file_open ? " (at file open)" : "");
    return 1;
}
