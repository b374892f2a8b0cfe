/* 009 (sign-in and set-up): the host functions SetUp.Utils' ProxyToQB, FEATURESBRIDGE and ESIUtility call. Facts of
 * the product and the open company file come from the settings (flags 1/0, missing = 0); what is sent to the host is
 * written to the log, one line each, the function's name first. */
#include "featuresbridge.h"
#include <stdlib.h>

static int flag(const char *key) { return fb_setting_long(key, 0) != 0; }

static void log_text(const char *function, const uint16_t *text)
{
    char *utf8 = fb_utf8(text);
    fb_log("%s %s", function, utf8);
    free(utf8);
}

int ProxyToQB_IsAdminUser(void) { return flag("admin_user"); }
int ProxyToQB_IsSampleCompanyFile(void) { return flag("sample_company_file"); }
int ProxyToQB_IsSingleLicense(void) { return flag("single_license"); }
int ProxyToQB_IsSupportedSKUForEcosystem(void) { return flag("sku_supported_for_ecosystem"); }
int ProxyToQB_CanShowIPPWindow(void) { return flag("ipp_window_enabled"); }
int ProxyToQB_UserHasMAS(void) { return flag("user_has_mas"); }
char *ProxyToQB_GetIndustryName(void) { return fb_setting("industry_name"); }
char *ProxyToQB_GetCompanyType(void) { return fb_setting("company_type"); }
char *ProxyToQB_GetLegalAddress(void) { return fb_setting("legal_address"); }
char *ProxyToQB_GetPhoneNumber(void) { return fb_setting("phone_number"); }

void ProxyToQB_TrackLoginSync(const uint16_t *name) { log_text("TrackLoginSync", name); }
void ProxyToQB_TrackFormObjEvent(uint64_t code) { fb_log("TrackFormObjEvent %llu", (unsigned long long)code); }
void ProxyToQB_ExecQBCommand(const uint16_t *command) { log_text("ExecQBCommand", command); }
void ProxyToQB_SetPaafStatusFromESI(short status) { fb_log("SetPaafStatusFromESI %d", status); }
void ProxyToQB_SetIPNPaymentInfoFromESI(short info) { fb_log("SetIPNPaymentInfoFromESI %d", info); }
void ProxyToQB_SetIpnEmail(const uint16_t *email) { log_text("SetIpnEmail", email); }
void ProxyToQB_SetMerchantOrderID(const uint16_t *id) { log_text("SetMerchantOrderID", id); }
void ProxyToQB_PAAFEventTracker(int event) { fb_log("PAAFEventTracker %d", event); }

int IsDataSyncSetupComplete(void) { return flag("data_sync_setup_complete"); }
void StartWorksLaunchBrowserModal(const uint16_t *url) { log_text("StartWorksLaunchBrowserModal", url); }

void ESIUtility_ShowWarningMessage(const uint16_t *message) { log_text("ShowWarningMessage", message); }
/* The host command that opens a help topic: the topic's setting, else NULL. */
char *ESIUtility_GetQBHAPId(const uint16_t *id)
{
    char *key = fb_utf8(id), *command = fb_setting(key);
    free(key);
    return command;
}
