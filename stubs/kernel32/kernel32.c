/*
 * STAND-IN for the one Windows kernel32 call the wizard makes, SetSystemTime. Mono loads it for
 * DllImport("kernel32.dll") as libkernel32.so. It does NOT touch the clock: it appends the
 * requested UTC time in ISO 8601 to the file named by $SETSYSTEMTIME_LOG, else to
 * ./SetSystemTime.log, and reports success.
 */
#include <stdio.h>
#include <stdlib.h>

typedef struct {
    unsigned short year, month, dayOfWeek, day, hour, minute, second, milliseconds;
} SYSTEMTIME;

int SetSystemTime(const SYSTEMTIME *t)
{
    const char *name = getenv("SETSYSTEMTIME_LOG");
    FILE *log = fopen(name && *name ? name : "SetSystemTime.log", "a");
    if (log) {
        fprintf(log, "%04u-%02u-%02uT%02u:%02u:%02u.%03uZ\n", t->year, t->month, t->day,
                t->hour, t->minute, t->second, t->milliseconds);
        fclose(log);
    }
    return 1;
}
