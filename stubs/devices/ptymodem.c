/* Stand-in for the modem-control lines (DTR, RTS, CTS, DSR, CD) of a real serial port, which the
 * pseudo-terminal of stubs/devices/simulateur.py lacks. Mono's SerialPort.Open sets DTR and RTS
 * through ioctl TIOCMGET/TIOCMSET and throws "Inappropriate ioctl for device" on a
 * pseudo-terminal (Linux 5.13 and later answer ENOTTY, which Mono 6.8 does not forgive).
 * Preloaded into the program (LD_PRELOAD), it answers those four requests for a pseudo-terminal
 * slave from a set of lines kept here; every other ioctl, and every real serial port, goes to the
 * C library untouched.
 *
 * Build: gcc -shared -fPIC -O1 -Wall -o out/libptymodem.so stubs/devices/ptymodem.c -ldl
 *        (or: python3 stubs/devices/simulateur.py shim)
 * Use:   LD_PRELOAD=$PWD/out/libptymodem.so MONO_IOMAP=all mono out/TalteNex.exe */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <sys/stat.h>
#include <sys/sysmacros.h>

/* The lines as a device that is switched on shows them. */
static int s_iLignes = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;

/* Unix98 pseudo-terminal slaves (/dev/pts/N) have the major numbers 136 to 143. */
static int EstEsclavePty(int fd)
{
	struct stat st;
	return fstat(fd, &st) == 0 && S_ISCHR(st.st_mode) && major(st.st_rdev) >= 136 && major(st.st_rdev) <= 143;
}

int ioctl(int fd, unsigned long ulRequete, ...)
{
	static int (*pfnIoctl)(int, unsigned long, ...) = 0;
	va_list ap;
	void *pArg;
	int iRet;

	va_start(ap, ulRequete);
	pArg = va_arg(ap, void *);
	va_end(ap);
	if (pfnIoctl == 0)
		pfnIoctl = (int (*)(int, unsigned long, ...)) dlsym(RTLD_NEXT, "ioctl");

	iRet = pfnIoctl(fd, ulRequete, pArg);
	if (iRet == -1 && (errno == ENOTTY || errno == EINVAL) && pArg != 0
		&& (ulRequete == TIOCMGET || ulRequete == TIOCMSET || ulRequete == TIOCMBIS || ulRequete == TIOCMBIC)
		&& EstEsclavePty(fd))
	{
		int *piLignes = (int *) pArg;
		switch (ulRequete)
		{
			case TIOCMGET: *piLignes = s_iLignes; break;
			case TIOCMSET: s_iLignes = *piLignes; break;
			case TIOCMBIS: s_iLignes |= *piLignes; break;
			default:       s_iLignes &= ~*piLignes; break;
		}
		errno = 0;
		return 0;
	}
	return iRet;
}
