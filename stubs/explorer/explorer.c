/*
 * STAND-IN for Windows Explorer. SetupUtils.startApplication waits until a process named
 * "explorer" runs; built to a file named `explorer`, this process is seen under that name.
 * It does nothing but idle until killed, and exits by itself after 12 hours.
 */
#include <unistd.h>

int main(void)
{
    sleep(12 * 60 * 60);
    return 0;
}
