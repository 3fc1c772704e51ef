/*
 * Stand-in for the modem-control lines (DTR, RTS, DSR, CTS, CD) of the serial adapters that the
 * card terminal and the scale hang on. Here those devices are programs behind pseudo terminals
 * (stubs/devices.sh), and a pseudo terminal has no modem lines: the kernel refuses TIOCMGET and
 * TIOCMSET on it (ENOTTY), and Mono's SerialPort.Open, which always sets DTR and RTS, then fails.
 * Loaded into the program with LD_PRELOAD, this answers those requests on a pseudo terminal the
 * way a connected adapter does: the lines the program raises stay raised, and the device's lines
 * (DSR, CTS, CD) read as up. Every other request goes to the kernel unchanged.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <sys/stat.h>
#include <sys/sysmacros.h>

#define PTY_SLAVE_MAJOR_FIRST 136
#define PTY_SLAVE_MAJOR_LAST 143

static int lines[1024];

static int is_pty(int fd)
{
    struct stat st;
    return fstat(fd, &st) == 0 && S_ISCHR(st.st_mode) &&
           major(st.st_rdev) >= PTY_SLAVE_MAJOR_FIRST && major(st.st_rdev) <= PTY_SLAVE_MAJOR_LAST;
}

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list args;
    va_start(args, request);
    void *arg = va_arg(args, void *);
    va_end(args);

    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");

    int result = real_ioctl(fd, request, arg);
    if (result != -1 || errno != ENOTTY || fd < 0 || fd >= 1024 || !is_pty(fd))
        return result;

    int device = TIOCM_DSR | TIOCM_CTS | TIOCM_CAR;
    switch (request) {
    case TIOCMGET:
        *(int *)arg = lines[fd] | device;
        return 0;
    case TIOCMSET:
        lines[fd] = *(int *)arg & (TIOCM_DTR | TIOCM_RTS);
        return 0;
    case TIOCMBIS:
        lines[fd] |= *(int *)arg & (TIOCM_DTR | TIOCM_RTS);
        return 0;
    case TIOCMBIC:
        lines[fd] &= ~*(int *)arg;
        return 0;
    }
    errno = ENOTTY;
    return -1;
}
