/* ManagedCommon (the program's common assembly): the host functions ManagedCommon.Utils.ProxyToQb calls. */
#include "featuresbridge.h"
#include <stdlib.h>
#include <string.h>

/* The country of the product's edition (setting Country: US, CA, UK, ...). */
int ProxyToQb_IsCountryCAUK(void)
{
    char *country = fb_setting("Country");
    int caUK = country && (strcmp(country, "CA") == 0 || strcmp(country, "UK") == 0);
    free(country);
    return caUK;
}
