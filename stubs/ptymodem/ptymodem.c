/*
 * Stand-in for the modem-control lines (DTR, RTS, ...) of a real serial port, which the socat
 * pty pairs that stand in for badge readers lack: Mono's SerialPort sets DTR and RTS on Open,
 * and a Linux pty refuses the modem ioctls with ENOTTY, so Open fails. Preloaded (LD_PRELOAD),
 * this answers those ioctls on a pty as a port whose lines take the values set; every other
 * call goes through unchanged.
 *
 *   gcc -shared -fPIC -o stubs/ptymodem/ptymodem.so stubs/ptymodem/ptymodem.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

static int lines;

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    va_list ap;
    int *arg;
    int r;

    va_start(ap, request);
    arg = va_arg(ap, int *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");

    r = real_ioctl(fd, request, arg);
    if (r != -1 || errno != ENOTTY)
        return r;
    switch (request) {
    case TIOCMGET: *arg = lines; return 0;
    case TIOCMSET: lines = *arg; return 0;
    case TIOCMBIS: lines |= *arg; return 0;
    case TIOCMBIC: lines &= ~*arg; return 0;
    }
    return r;
}
