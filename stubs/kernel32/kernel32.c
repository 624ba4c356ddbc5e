/* Stand-in for the two kernel32.dll calls the code imports, built into bin/libkernel32.so. */
#define _GNU_SOURCE
#include <langinfo.h>
#include <locale.h>
#include <string.h>
#include <time.h>

/* LOCALE_SLIST (0xC): the list separator, written as a char string (Mono's default ANSI marshalling).
   It follows the machine's locale (LC_ALL, LC_NUMERIC, LANG): ";" where the decimal mark is ",",
   else ",". The locale is looked at on its own, so the process's C locale is left as it is. */
int GetLocaleInfo(int locale, int lctype, char *data, int cch)
{
    const char *s = ",";
    int n;
    locale_t machine = newlocale(LC_NUMERIC_MASK, "", (locale_t)0);

    if (machine != (locale_t)0)
    {
        if (strcmp(nl_langinfo_l(RADIXCHAR, machine), ",") == 0)
            s = ";";
        freelocale(machine);
    }
    n = (int)strlen(s) + 1;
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
