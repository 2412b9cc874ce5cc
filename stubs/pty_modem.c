/* Stand-in for a serial port's modem-control lines, for Mono's SerialPort on a pseudo-terminal.
 * Loaded with LD_PRELOAD. Mono sets DTR and RTS through TIOCMGET, TIOCMSET, TIOCMBIS and TIOCMBIC,
 * which a Linux pty refuses with ENOTTY, so SerialPort.Open fails there. When the real call fails
 * that way, these four answer success (TIOCMGET with no line set); every other call is unchanged. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*prawdziwy)(int, unsigned long, ...);
    va_list argumenty;
    va_start(argumenty, request);
    void *argument = va_arg(argumenty, void *);
    va_end(argumenty);
    if (!prawdziwy) prawdziwy = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int wynik = prawdziwy(fd, request, argument);
    if (wynik == -1 && errno == ENOTTY &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC))
    {
        if (request == TIOCMGET) *(int *)argument = 0;
        return 0;
    }
    return wynik;
}
