/*
 * Stands in for the modem lines of a real serial port when the port is a pseudo-terminal.
 * Mono's SerialPort reads and sets the modem lines (TIOCMGET, TIOCMSET, TIOCMBIS, TIOCMBIC) when
 * it opens a port; a pty has no modem lines and the kernel answers ENOTTY, so Mono cannot open it.
 * Preloaded (LD_PRELOAD), this answers those requests for a pty: DSR, CTS and CD on, setting ignored.
 * Every other request, and any request a terminal answers itself, goes to the real ioctl.
 * Build: gcc -shared -fPIC -o libptyioctl.so ptyioctl.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <unistd.h>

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
    if (result < 0 && errno == ENOTTY && isatty(fd) &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC))
    {
        if (request == TIOCMGET)
            *(int *)arg = TIOCM_DSR | TIOCM_CTS | TIOCM_CD;
        return 0;
    }
    return result;
}
