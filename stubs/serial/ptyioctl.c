/*
 * Stand-in for the modem-control lines of a serial port, for a program that talks to a device over a
 * pseudo-terminal (stubs/serial/pantilt.c): loaded with LD_PRELOAD, it answers the modem-control ioctls
 * (TIOCMGET, TIOCMSET, TIOCMBIS, TIOCMBIC) that a pseudo-terminal refuses ("Inappropriate ioctl for device"),
 * so that Mono's SerialPort opens it and sets DTR and RTS. The lines' state is kept per file descriptor;
 * every other ioctl, and these on a real serial port, go to the C library.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <unistd.h>

static int lines[4096];

int ioctl(int fd, unsigned long request, ...)
{
    static int (*next)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, request);
    int *arg = va_arg(ap, int *);
    va_end(ap);
    if (!next)
        next = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int result = next(fd, request, arg);
    int error = errno;
    if (result == 0 || (request != TIOCMGET && request != TIOCMSET && request != TIOCMBIS && request != TIOCMBIC)
        || (error != ENOTTY && error != EINVAL) || fd < 0 || fd >= 4096 || !isatty(fd)) {
        errno = error;
        return result;
    }
    switch (request) {
    case TIOCMGET: *arg = lines[fd]; break;
    case TIOCMSET: lines[fd] = *arg; break;
    case TIOCMBIS: lines[fd] |= *arg; break;
    case TIOCMBIC: lines[fd] &= ~*arg; break;
    }
    return 0;
}
