/* Stand-in for the modem lines of a serial cable (DTR, RTS, CTS, DSR, ...).
 * Mono's SerialPort reads and sets them with ioctl TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC, which a
 * pseudo-terminal refuses ("Inappropriate ioctl for device"). Loaded with LD_PRELOAD, this library
 * answers those four ioctls for a pseudo-terminal from a variable of its own and hands every other
 * call on to the C library. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <sys/stat.h>
#include <sys/sysmacros.h>

static int modemLines = TIOCM_CTS | TIOCM_DSR | TIOCM_CD;

static int isPseudoTerminal(int fd)
{
    struct stat st;
    /* Unix 98 pseudo-terminal slaves have the major numbers 136 to 143 */
    return fstat(fd, &st) == 0 && S_ISCHR(st.st_mode) && major(st.st_rdev) >= 136 && major(st.st_rdev) <= 143;
}

int ioctl(int fd, unsigned long request, ...)
{
    static int (*realIoctl)(int, unsigned long, void *);
    va_list args;
    va_start(args, request);
    int *arg = va_arg(args, int *);
    va_end(args);

    if (isPseudoTerminal(fd))
    {
        switch (request)
        {
        case TIOCMGET: *arg = modemLines; return 0;
        case TIOCMSET: modemLines = *arg; return 0;
        case TIOCMBIS: modemLines |= *arg; return 0;
        case TIOCMBIC: modemLines &= ~*arg; return 0;
        }
    }
    if (!realIoctl)
    {
        realIoctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    }
    return realIoctl(fd, request, arg);
}
