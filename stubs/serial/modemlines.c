/*
 * Stand-in for a serial port's modem lines, loaded with LD_PRELOAD into the
 * Mono process that runs the program or its tests. Mono's SerialPort.Open()
 * sets DTR and RTS, which a pseudo-terminal refuses ("Inappropriate ioctl for
 * device"). This lets the modem-line calls (TIOCMGET, TIOCMSET, TIOCMBIS,
 * TIOCMBIC) succeed on a pseudo-terminal, keeping the lines set for each file
 * descriptor, and passes every other call through to the C library. As a
 * serial driver does when a port is closed, it drops what such a port had
 * received and not read when it is closed; a pseudo-terminal would keep it
 * for whoever opens it next.
 * Built by the scripts that need it: gcc -shared -fPIC -o modemlines.so modemlines.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <termios.h>

static int lines[1024];
static char emulated[1024];

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    va_list args;
    void *arg;
    int result;

    va_start(args, request);
    arg = va_arg(args, void *);
    va_end(args);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    result = real_ioctl(fd, request, arg);
    if (result == -1 && errno == ENOTTY && fd >= 0 && fd < 1024 &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        emulated[fd] = 1;
        if (request == TIOCMGET)
            *(int *)arg = lines[fd];
        else if (request == TIOCMSET)
            lines[fd] = *(int *)arg;
        else if (request == TIOCMBIS)
            lines[fd] |= *(int *)arg;
        else
            lines[fd] &= ~*(int *)arg;
        return 0;
    }
    return result;
}

int close(int fd)
{
    static int (*real_close)(int);

    if (!real_close)
        real_close = (int (*)(int))dlsym(RTLD_NEXT, "close");
    if (fd >= 0 && fd < 1024 && emulated[fd]) {
        emulated[fd] = 0;
        tcflush(fd, TCIFLUSH);
    }
    return real_close(fd);
}
