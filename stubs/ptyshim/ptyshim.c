/* Stand-in for a real serial port's modem lines, part of the controller board stand-in
 * (stubs/board): an LD_PRELOAD shim that lets Mono's SerialPort.Open work on the simulator's
 * pseudo-terminal. A pty has no modem lines, so the modem-line ioctls fail (ENOTTY/EINVAL) and
 * Mono's SerialPort throws; on a pty this shim answers them with success instead, reporting
 * DSR, CTS and CD set. Every other call is forwarded unchanged.
 * Build: gcc -shared -fPIC -o libptyshim.so ptyshim.c -ldl
 * Use:   LD_PRELOAD=/path/to/libptyshim.so mono program.exe
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdarg.h>
#include <stdio.h>
#include <string.h>
#include <unistd.h>
#include <sys/ioctl.h>

/* True when fd is the slave side of a pseudo-terminal. */
static int is_pty(int fd)
{
    char path[64], target[64];
    snprintf(path, sizeof path, "/proc/self/fd/%d", fd);
    ssize_t n = readlink(path, target, sizeof target - 1);
    if (n < 0)
        return 0;
    target[n] = '\0';
    return strncmp(target, "/dev/pts/", 9) == 0;
}

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");

    int result = real_ioctl(fd, request, arg);
    if (result == -1 && is_pty(fd))
    {
        switch (request)
        {
        case TIOCMGET:
            *(int *)arg = TIOCM_DSR | TIOCM_CTS | TIOCM_CD;
            return 0;
        case TIOCMSET:
        case TIOCMBIS:
        case TIOCMBIC:
            return 0;
        }
    }
    return result;
}
