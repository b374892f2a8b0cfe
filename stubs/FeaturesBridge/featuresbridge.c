/* Stand-in for the host's native FeaturesBridge.DLL: settings file and log shared by every export. */
#include "featuresbridge.h"
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

static const char *path_of(const char *variable, const char *fallback)
{
    const char *path = getenv(variable);
    return path && *path ? path : fallback;
}

char *fb_setting(const char *key)
{
    FILE *file = fopen(path_of("FEATURESBRIDGE_SETTINGS", "FeaturesBridge.settings"), "r");
    char line[4096], *value = NULL;
    size_t length = strlen(key);
    if (!file)
        return NULL;
    while (!value && fgets(line, sizeof line, file)) {
        line[strcspn(line, "\r\n")] = 0;
        if (strncmp(line, key, length) == 0 && line[length] == '=')
            value = strdup(line + length + 1);
    }
    fclose(file);
    return value;
}

long fb_setting_long(const char *key, long fallback)
{
    char *value = fb_setting(key);
    long number = value ? strtol(value, NULL, 10) : fallback;
    free(value);
    return number;
}

void fb_log(const char *format, ...)
{
    FILE *file = fopen(path_of("FEATURESBRIDGE_LOG", "FeaturesBridge.log"), "a");
    va_list args;
    if (!file)
        return;
    va_start(args, format);
    vfprintf(file, format, args);
    va_end(args);
    fputc('\n', file);
    fclose(file);
}

char *fb_utf8(const uint16_t *text)
{
    size_t n = 0, i, o = 0;
    char *out;
    while (text && text[n])
        n++;
    out = malloc(n * 3 + 1);
    for (i = 0; i < n; i++) {
        uint32_t c = text[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < n) {
            c = 0x10000 + ((c - 0xD800) << 10) + (text[++i] - 0xDC00);
        }
        if (c < 0x80) {
            out[o++] = (char)c;
        } else if (c < 0x800) {
            out[o++] = (char)(0xC0 | c >> 6);
            out[o++] = (char)(0x80 | (c & 0x3F));
        } else if (c < 0x10000) {
            out[o++] = (char)(0xE0 | c >> 12);
            out[o++] = (char)(0x80 | (c >> 6 & 0x3F));
            out[o++] = (char)(0x80 | (c & 0x3F));
        } else {
            out[o++] = (char)(0xF0 | c >> 18);
            out[o++] = (char)(0x80 | (c >> 12 & 0x3F));
            out[o++] = (char)(0x80 | (c >> 6 & 0x3F));
            out[o++] = (char)(0x80 | (c & 0x3F));
        }
    }
    out[o] = 0;
    return out;
}
