/* The serial-port tests run over pseudo-terminal pairs (socat), which have no modem-control lines:
 * the kernel refuses TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC on them, and Mono's SerialPort sets DTR and
 * RTS when it opens a port. Preloaded into the test host, this keeps the lines of a port that has
 * none in memory, as a null-modem cable would leave them; every other ioctl is the real one. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

static int lines;

int ioctl(int fd, unsigned long req, ...)
{
    static int (*real)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, req);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real)
        real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int r = real(fd, req, arg);
    if (r != -1 || (errno != ENOTTY && errno != EINVAL))
        return r;
    if (req == TIOCMGET)
        *(int *)arg = lines;
    else if (req == TIOCMSET)
        lines = *(int *)arg;
    else if (req == TIOCMBIS)
        lines |= *(int *)arg;
    else if (req == TIOCMBIC)
        lines &= ~*(int *)arg;
    else
        return r;
    return 0;
}
