/* Stand-in support, not Windows code: reads the plain description of the machine's
 * graphics cards, monitors and display modes for the user32 and dxgi stand-ins.
 * The file is named by the environment variable A3_DISPLAYS and read at each call:
 *
 *   card POWER NAME       a graphics card; the higher POWER, the more power it draws
 *   monitor NAME          an active monitor on the card above, if any ("inactive NAME": attached, not active)
 *   current WxH HZ        the monitor's desktop mode and refresh rate (HZ 0: unknown)
 *   mode WxH HZ           a mode that the monitor lists
 *
 * Lines starting with # are comments. The first active monitor is the primary display.
 */
#include <stdio.h>
#include <string.h>
#include <stdlib.h>

#define MAX_CARDS 8
#define MAX_MONITORS 16
#define MAX_MODES 64

struct mode { int width, height, frequency; };

struct monitor {
    char name[128];
    int card, active, has_current, mode_count;
    struct mode current, modes[MAX_MODES];
};

struct card { char name[128]; int power; };

struct machine {
    int card_count, monitor_count;
    struct card cards[MAX_CARDS];
    struct monitor monitors[MAX_MONITORS];
};

static void read_machine(struct machine *m)
{
    char line[512], name[128];
    const char *path = getenv("A3_DISPLAYS");
    FILE *f = path ? fopen(path, "r") : NULL;
    struct monitor *mon = NULL;
    struct mode mode;
    int power;

    memset(m, 0, sizeof *m);
    if (!f)
        return;
    while (fgets(line, sizeof line, f)) {
        line[strcspn(line, "\r\n")] = 0;
        if (sscanf(line, " card %d %127[^\n]", &power, name) == 2 && m->card_count < MAX_CARDS) {
            strcpy(m->cards[m->card_count].name, name);
            m->cards[m->card_count++].power = power;
        } else if ((sscanf(line, " monitor %127[^\n]", name) == 1 || sscanf(line, " inactive %127[^\n]", name) == 1)
                   && m->monitor_count < MAX_MONITORS) {
            mon = &m->monitors[m->monitor_count++];
            strcpy(mon->name, name);
            mon->card = m->card_count - 1;
            mon->active = strncmp(line + strspn(line, " \t"), "monitor", 7) == 0;
        } else if (mon && sscanf(line, " current %dx%d %d", &mode.width, &mode.height, &mode.frequency) == 3) {
            mon->current = mode;
            mon->has_current = 1;
        } else if (mon && sscanf(line, " mode %dx%d %d", &mode.width, &mode.height, &mode.frequency) == 3
                   && mon->mode_count < MAX_MODES) {
            mon->modes[mon->mode_count++] = mode;
        }
    }
    fclose(f);
}
