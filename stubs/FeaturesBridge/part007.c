/* Stand-in for the host functions 007 (FeaturesInterop) calls: the windows' clean-up and save-state
 * calls and the event sinks' handlers are logged; the registered help-message ids come from the
 * settings (<Name>=id), else a fixed id per window in the range RegisterWindowMessage gives. */
#include "featuresbridge.h"
#include <stdlib.h>

#define LOGGED(name) void name(void) { fb_log(#name); }
LOGGED(AttachDialogClosedCleanUp)
LOGGED(DocFormClosedCleanUp)
LOGGED(MiniDocCenterClosedCleanUp)
LOGGED(CloseQBForm)
LOGGED(ReleaseLock)
LOGGED(SaveLeadRPTState)
LOGGED(SaveRPTState)
LOGGED(SaveToDoRPTState)

void SaveQBCalendarState(short viewPreference, short panelPreference)
{
    fb_log("SaveQBCalendarState %d %d", viewPreference, panelPreference);
}

#define MESSAGE(name, id) int name(void) { return (int)fb_setting_long(#name, id); }
MESSAGE(GetDocWindowsHapIdMessage, 0xC101)
MESSAGE(GetLeadWindowsHapIdMessage, 0xC102)
MESSAGE(GetCalendarWindowsHapIdMessage, 0xC103)
MESSAGE(GetToDoWindowsHapIdMessage, 0xC104)
MESSAGE(GetWindowsHapIdMessage, 0xC105)
MESSAGE(Get1099WindowsHapIdMsg, 0xC106)

void FeatureEvent(const uint16_t *sink, const uint16_t *handler, const uint16_t *detail)
{
    char *s = fb_utf8(sink), *h = fb_utf8(handler), *d = fb_utf8(detail);
    fb_log("event %s.%s %s", s, h, d);
    free(s);
    free(h);
    free(d);
}
