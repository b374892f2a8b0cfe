/* Stand-in for the host's native FeaturesBridge.DLL: the host functions the parts P/Invoke. Host facts
 * come from a settings file (key=value lines; its path in FEATURESBRIDGE_SETTINGS, else
 * FeaturesBridge.settings in the working folder) and what is sent to the host is appended to a log
 * (FEATURESBRIDGE_LOG, else FeaturesBridge.log). Each part's exports are in a file of their own. */
#ifndef FEATURESBRIDGE_H
#define FEATURESBRIDGE_H
#include <stdint.h>

/* The setting's value (a new string the caller frees), or NULL when the file or key is missing. */
char *fb_setting(const char *key);
/* The setting as a number, or fallback when it is missing. */
long fb_setting_long(const char *key, long fallback);
/* Appends one formatted line to the log. */
void fb_log(const char *format, ...);
/* A UTF-16 string (what the parts pass as LPWStr) as a new UTF-8 string the caller frees. */
char *fb_utf8(const uint16_t *text);
#endif
