/* Stand-in for user32.dll, not Windows code: libuser32.so answers the display calls
 * of the settings window from the machine description that machine.h reads.
 * ReleaseCapture and SendMessageA move no window (the window manager is not rebuilt):
 * each writes one line to stderr naming the call and its arguments. */
#include <strings.h>
#include "machine.h"

#define DISPLAY_DEVICE_ATTACHED_TO_DESKTOP 0x1
#define DISPLAY_DEVICE_PRIMARY_DEVICE 0x4
#define DISPLAY_DEVICE_ACTIVE 0x1
#define DISPLAY_DEVICE_ATTACHED 0x2
#define ENUM_CURRENT_SETTINGS (-1)
#define DM_BITSPERPEL 0x40000
#define DM_PELSWIDTH 0x80000
#define DM_PELSHEIGHT 0x100000
#define DM_DISPLAYFREQUENCY 0x400000

typedef struct {
    unsigned int cb;
    char DeviceName[32];
    char DeviceString[128];
    unsigned int StateFlags;
    char DeviceID[128];
    char DeviceKey[128];
} DISPLAY_DEVICEA;

typedef struct {
    char dmDeviceName[32];
    unsigned short dmSpecVersion, dmDriverVersion, dmSize, dmDriverExtra;
    unsigned int dmFields;
    int dmPositionX, dmPositionY;
    unsigned int dmDisplayOrientation, dmDisplayFixedOutput;
    short dmColor, dmDuplex, dmYResolution, dmTTOption, dmCollate;
    char dmFormName[32];
    unsigned short dmLogPixels;
    unsigned int dmBitsPerPel, dmPelsWidth, dmPelsHeight, dmDisplayFlags, dmDisplayFrequency;
    unsigned int dmICMMethod, dmICMIntent, dmMediaType, dmDitherType, dmReserved1, dmReserved2;
    unsigned int dmPanningWidth, dmPanningHeight;
} DEVMODEA;

/* The index of the first active monitor, the primary display; -1 where there is none. */
static int primary(const struct machine *m)
{
    for (int i = 0; i < m->monitor_count; i++)
        if (m->monitors[i].active)
            return i;
    return -1;
}

/* The monitor that a display name \\.\DISPLAYn names (n counts from 1); NULL: the primary one. */
static int display_index(const struct machine *m, const char *device)
{
    int n;
    if (!device)
        return primary(m);
    if (strncasecmp(device, "\\\\.\\DISPLAY", 11) != 0 || sscanf(device + 11, "%d", &n) != 1
        || strchr(device + 11, '\\') || n < 1 || n > m->monitor_count)
        return -1;
    return n - 1;
}

/* lpDevice NULL: display n with its card's name; else the monitor of that display. */
int EnumDisplayDevicesA(const char *device, unsigned int index, DISPLAY_DEVICEA *out, unsigned int flags)
{
    struct machine m;
    int i;
    (void)flags;
    read_machine(&m);
    i = device ? display_index(&m, device) : (int)index;
    if (i < 0 || i >= m.monitor_count || (device && index != 0))
        return 0;
    memset(out->DeviceName, 0, sizeof *out - sizeof out->cb);
    if (device) {
        snprintf(out->DeviceName, sizeof out->DeviceName, "%s\\Monitor0", device);
        snprintf(out->DeviceString, sizeof out->DeviceString, "%s", m.monitors[i].name);
        out->StateFlags = DISPLAY_DEVICE_ATTACHED | (m.monitors[i].active ? DISPLAY_DEVICE_ACTIVE : 0);
    } else {
        snprintf(out->DeviceName, sizeof out->DeviceName, "\\\\.\\DISPLAY%d", i + 1);
        if (m.monitors[i].card >= 0)
            snprintf(out->DeviceString, sizeof out->DeviceString, "%s", m.cards[m.monitors[i].card].name);
        out->StateFlags = (m.monitors[i].active ? DISPLAY_DEVICE_ATTACHED_TO_DESKTOP : 0)
            | (i == primary(&m) ? DISPLAY_DEVICE_PRIMARY_DEVICE : 0);
    }
    return 1;
}

/* Mode n of a display, or with ENUM_CURRENT_SETTINGS its current mode. */
int EnumDisplaySettingsA(const char *device, int mode_number, DEVMODEA *out)
{
    struct machine m;
    const struct monitor *mon;
    const struct mode *mode;
    int i;
    read_machine(&m);
    i = display_index(&m, device);
    if (i < 0)
        return 0;
    mon = &m.monitors[i];
    if (mode_number == ENUM_CURRENT_SETTINGS && mon->active && mon->has_current)
        mode = &mon->current;
    else if (mode_number >= 0 && mode_number < mon->mode_count)
        mode = &mon->modes[mode_number];
    else
        return 0;
    out->dmFields = DM_BITSPERPEL | DM_PELSWIDTH | DM_PELSHEIGHT | DM_DISPLAYFREQUENCY;
    out->dmBitsPerPel = 32;
    out->dmPelsWidth = mode->width;
    out->dmPelsHeight = mode->height;
    out->dmDisplayFrequency = mode->frequency;
    return 1;
}

int ReleaseCapture(void)
{
    fprintf(stderr, "user32 stand-in: ReleaseCapture()\n");
    return 1;
}

/* Declared with int arguments, as the settings window declares it. */
int SendMessageA(int hwnd, unsigned int msg, int wparam, int lparam)
{
    fprintf(stderr, "user32 stand-in: SendMessageA(%d, %u, %d, %d)\n", hwnd, msg, wparam, lparam);
    return 0;
}
