/*
 * Stand-in, not part of the program: the modem-line shim for the device stand-in.
 * A pty has no modem lines, so Mono's SerialPort fails to open it or to set RTS on it
 * ("Inappropriate ioctl for device"). Loaded with LD_PRELOAD, this lets TIOCMGET, TIOCMSET,
 * TIOCMBIS and TIOCMBIC succeed where the real call fails with ENOTTY (TIOCMGET reporting no
 * line set) and passes every other call through.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list args;
    void *arg;
    int result;

    va_start(args, request);
    arg = va_arg(args, void *);
    va_end(args);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    result = real_ioctl(fd, request, arg);
    if (result == -1 && errno == ENOTTY)
    {
        switch (request)
        {
        case TIOCMGET:
            *(int *)arg = 0;
            return 0;
        case TIOCMSET:
        case TIOCMBIS:
        case TIOCMBIC:
            return 0;
        }
    }
    return result;
}
