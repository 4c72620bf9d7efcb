/*
 * Stand-in for a real serial port's modem lines (RTS, DTR, CTS, DSR, CD), for tests that talk
 * to the instrument stand-ins over a pseudo-terminal, which has no such lines. Mono's SerialPort
 * sets RTS/DTR when it opens a port and fails with "Inappropriate ioctl for device" on a pty.
 * Preloaded into mono, this makes the modem-line ioctls succeed on a pty slave: the lines set
 * are remembered per descriptor, and CTS, DSR and CD read as asserted (a device is attached).
 *
 *   gcc -shared -fPIC -o ptyline.so ptyline.c -ldl
 *   LD_PRELOAD=/path/to/ptyline.so mono Program.exe
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <sys/stat.h>
#include <sys/sysmacros.h>

#define MAX_FDS 4096
#define PTY_SLAVE_MAJOR_FIRST 136
#define PTY_SLAVE_MAJOR_LAST 143

static int (*real_ioctl)(int, unsigned long, ...);
static int set_lines[MAX_FDS];

static int is_pty_slave(int fd)
{
    struct stat st;

    if (fstat(fd, &st) != 0 || !S_ISCHR(st.st_mode))
    {
        return 0;
    }
    return major(st.st_rdev) >= PTY_SLAVE_MAJOR_FIRST && major(st.st_rdev) <= PTY_SLAVE_MAJOR_LAST;
}

int ioctl(int fd, unsigned long request, ...)
{
    va_list args;
    void *arg;
    int result;
    int *lines;

    va_start(args, request);
    arg = va_arg(args, void *);
    va_end(args);

    if (real_ioctl == 0)
    {
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    }

    result = real_ioctl(fd, request, arg);
    if (result != -1 || errno != ENOTTY || fd < 0 || fd >= MAX_FDS || !is_pty_slave(fd))
    {
        return result;
    }

    lines = (int *)arg;
    switch (request)
    {
        case TIOCMGET:
            *lines = (set_lines[fd] & (TIOCM_DTR | TIOCM_RTS)) | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
            return 0;
        case TIOCMSET:
            set_lines[fd] = *lines;
            return 0;
        case TIOCMBIS:
            set_lines[fd] |= *lines;
            return 0;
        case TIOCMBIC:
            set_lines[fd] &= ~*lines;
            return 0;
        default:
            errno = ENOTTY;
            return -1;
    }
}
