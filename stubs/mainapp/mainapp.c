/*
 * STAND-IN for the main application that the wizard starts when setup is done. It is placed
 * beside a wizard as "<Brand.appExecutableName>.exe". It appends one line with its arguments and
 * the time to "<its own file name>.args.log" beside itself, then stays running (so the wizard's
 * wait for a process of that name ends) until killed, or for 10 minutes.
 */
#include <stdio.h>
#include <time.h>
#include <unistd.h>

int main(int argc, char **argv)
{
    char path[4096 + 16];
    ssize_t n = readlink("/proc/self/exe", path, 4096);
    if (n > 0) {
        path[n] = '\0';
        snprintf(path + n, 16, ".args.log");
        FILE *log = fopen(path, "a");
        if (log) {
            char stamp[32];
            time_t now = time(NULL);
            strftime(stamp, sizeof stamp, "%Y-%m-%dT%H:%M:%S%z", localtime(&now));
            fprintf(log, "%s", stamp);
            for (int i = 1; i < argc; i++)
                fprintf(log, " %s", argv[i]);
            fprintf(log, "\n");
            fclose(log);
        }
    }
    sleep(10 * 60);
    return 0;
}
