/* Stand-in for the two kernel32.dll calls the code imports, built into bin/libkernel32.so. */
#include <string.h>
#include <time.h>

/* LOCALE_SLIST (0xC): the list separator, written as a char string (Mono's default ANSI marshalling). */
int GetLocaleInfo(int locale, int lctype, char *data, int cch)
{
    const char *s = ",";
    int n = (int)strlen(s) + 1;

    if (lctype != 0xC)
        return 0;
    if (cch == 0)
        return n;
    if (cch < n)
        return 0;
    memcpy(data, s, n);
    return n;
}

/* Milliseconds since boot; wraps like the Windows counter. */
unsigned int GetTickCount(void)
{
    struct timespec t;

    clock_gettime(CLOCK_MONOTONIC, &t);
    return (unsigned int)((unsigned long long)t.tv_sec * 1000 + t.tv_nsec / 1000000);
}
