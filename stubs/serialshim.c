/* Stand-in for a real serial port's modem lines: Mono's SerialPort sets DTR/RTS with TIOCM* ioctls,
   which a pseudo-terminal (socat pty) refuses with ENOTTY. Loaded with LD_PRELOAD, this answers
   TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC with success when the real ioctl fails with ENOTTY. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long req, ...)
{
    static int (*real)(int, unsigned long, ...);
    static int lines = TIOCM_DTR | TIOCM_RTS;
    va_list ap; va_start(ap, req); int *arg = va_arg(ap, int *); va_end(ap);
    if (!real) real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int r = real(fd, req, arg);
    if (r == 0 || errno != ENOTTY) return r;
    if (req == TIOCMGET) *arg = lines | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
    else if (req == TIOCMSET) lines = *arg;
    else if (req == TIOCMBIS) lines |= *arg;
    else if (req == TIOCMBIC) lines &= ~*arg;
    else return r;
    errno = 0;
    return 0;
}
