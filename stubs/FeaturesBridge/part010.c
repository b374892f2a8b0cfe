/* Stand-in for the host functions that 010 (transaction-form ribbon, FormsFeaturesBridge) calls in
 * FeaturesBridge.DLL: each command or change the ribbon sends to its form is written to the log as
 * "Function arg...", host facts come from the settings (AccountantCopy, PrintCreditMemoStatus: 0 or 1;
 * IPNEmail, IPDSearchTransURL: text; none when missing). */
#include "featuresbridge.h"

#define TEXT(s) ((s) ? (s) : "(null)")

void OnExecuteQBCommandQBFormNavBar(const char *cmd)
{
    fb_log("OnExecuteQBCommandQBFormNavBar %s", TEXT(cmd));
}

void OnExecutePropertyChangedQBFormNavBar(const char *value, const char *name)
{
    fb_log("OnExecutePropertyChangedQBFormNavBar %s=%s", TEXT(name), TEXT(value));
}

void OnExecuteMenuAppMsgQBFormNavBar(const char *cmd)
{
    fb_log("OnExecuteMenuAppMsgQBFormNavBar %s", TEXT(cmd));
}

void HandlePTxnBtn(const char *name)
{
    fb_log("HandlePTxnBtn %s", TEXT(name));
}

void HandleTxnBtn(const char *name)
{
    fb_log("HandleTxnBtn %s", TEXT(name));
}

void HandlePaymentToolBarBtn(const char *name)
{
    fb_log("HandlePaymentToolBarBtn %s", TEXT(name));
}

void HandleSalesToolBarBtn(const char *name)
{
    fb_log("HandleSalesToolBarBtn %s", TEXT(name));
}

void OnFormResizeOnRibbonExpandCollapse(int minimized)
{
    fb_log("OnFormResizeOnRibbonExpandCollapse %d", minimized != 0);
}

void OnSuperMaxMode(int superMax)
{
    fb_log("OnSuperMaxMode %d", superMax != 0);
}

int IsAccountantCopy(void)
{
    return fb_setting_long("AccountantCopy", 0) != 0;
}

int GetPrintCreditMemoStatus(void)
{
    return fb_setting_long("PrintCreditMemoStatus", 0) != 0;
}

char *GetIPNEmail(void)
{
    return fb_setting("IPNEmail");
}

char *GetIPDSearchTransURL(void)
{
    return fb_setting("IPDSearchTransURL");
}
