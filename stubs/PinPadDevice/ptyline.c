/* Stand-in for the modem lines (DTR, RTS) of a real serial port on a pseudo-terminal.
 *
 * Mono 6.8's SerialPort.Open() sets DTR and RTS with ioctl(TIOCMBIS/TIOCMBIC), which a Linux
 * pseudo-terminal refuses (ENOTTY or EINVAL), so Open() throws "Inappropriate ioctl for device"
 * on the socat link (fixed in later Mono, mono/mono#21204). Preloaded into mono
 * (LD_PRELOAD=.../ptyline.so), this library lets those modem-line ioctls succeed on a terminal
 * that has no modem lines, as if the lines were set; every other ioctl goes through unchanged.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <unistd.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*next_ioctl)(int, unsigned long, void *);
    va_list args;
    void *arg;
    int result;

    va_start(args, request);
    arg = va_arg(args, void *);
    va_end(args);
    if (!next_ioctl)
        next_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    result = next_ioctl(fd, request, arg);
    if (result == -1 && (errno == ENOTTY || errno == EINVAL) && isatty(fd) &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        return 0;
    }
    return result;
}
