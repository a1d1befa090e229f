/*
 * Stand-in for coredll.dll, the Windows CE kernel library (the device cannot be had here).
 * MapViewer's szyfruj.c_szyfruj and APPid's Form1 call it through [DllImport("coredll.dll")];
 * Mono loads it as libcoredll.so from the program's folder. The build makes it (Directory.Build.targets).
 *
 * KernelIoControl answers IOCTL_HAL_GET_DEVICEID as the device does, with this machine's IDs:
 * the preset ID is /etc/machine-id (its 16 bytes), the platform ID the machine name from uname.
 * GetVersionEx gives the major, minor and build numbers of uname's release.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/utsname.h>

#define IOCTL_HAL_GET_DEVICEID 0x01010054

typedef struct {
    int dwOSVersionInfoSize;
    int dwMajorVersion;
    int dwMinorVersion;
    int dwBuildNumber;
    int dwPlatformId;
    char szCSDVersion[128];
} OSVERSIONINFO;

/* the 16 bytes that /etc/machine-id holds as 32 hex characters; returns how many were read */
static int czytaj_machine_id(unsigned char *id)
{
    char tekst[64] = "";
    int n = 0;
    FILE *f = fopen("/etc/machine-id", "r");
    if (f == NULL) return 0;
    if (fgets(tekst, sizeof tekst, f) == NULL) tekst[0] = 0;
    fclose(f);
    while (n < 16 && sscanf(tekst + 2 * n, "%2hhx", &id[n]) == 1) n++;
    return n;
}

int KernelIoControl(int kod, void *wej, int wej_dl, unsigned char *wyj, int wyj_dl, int *zwrocono)
{
    unsigned char preset[16];
    struct utsname u;
    int preset_dl, platform_dl, potrzeba, naglowek[5];

    if (kod != IOCTL_HAL_GET_DEVICEID || wyj == NULL) return 0;

    preset_dl = czytaj_machine_id(preset);
    if (uname(&u) != 0) u.nodename[0] = 0;
    platform_dl = (int)strlen(u.nodename);
    potrzeba = (int)sizeof naglowek + preset_dl + platform_dl;

    if (wyj_dl < potrzeba) {
        /* too small: the size needed goes into the buffer's first four bytes */
        if (wyj_dl >= 4) memcpy(wyj, &potrzeba, 4);
        return 0;
    }
    naglowek[0] = potrzeba;
    naglowek[1] = sizeof naglowek;
    naglowek[2] = preset_dl;
    naglowek[3] = sizeof naglowek + preset_dl;
    naglowek[4] = platform_dl;
    memcpy(wyj, naglowek, sizeof naglowek);
    memcpy(wyj + naglowek[1], preset, preset_dl);
    memcpy(wyj + naglowek[3], u.nodename, platform_dl);
    if (zwrocono != NULL) *zwrocono = potrzeba;
    return 1;
}

short GetVersionEx(OSVERSIONINFO *o)
{
    struct utsname u;
    if (o == NULL || uname(&u) != 0) return 0;
    o->dwMajorVersion = o->dwMinorVersion = o->dwBuildNumber = 0;
    sscanf(u.release, "%d.%d.%d", &o->dwMajorVersion, &o->dwMinorVersion, &o->dwBuildNumber);
    o->dwPlatformId = 3;
    return 1;
}
