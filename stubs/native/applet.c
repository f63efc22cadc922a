/* Stand-in for a Control Panel applet library (.cpl): exports CPlApplet and answers the
   messages that AppletLibrary sends, for two applets. Opening one (CPL_DBLCLK) prints its name. */
#include <stdint.h>
#include <stdio.h>
#include <string.h>

#define CPL_INIT 1
#define CPL_GETCOUNT 2
#define CPL_DBLCLK 5
#define CPL_STOP 6
#define CPL_EXIT 7
#define CPL_NEWINQUIRE 8

typedef struct {
    uint32_t dwSize, dwFlags, dwHelpContext;
    intptr_t lData;
    void *hIcon;
    char szName[32], szInfo[64], szHelpFile[128];
} NEWCPLINFOA;

static const char *names[] = { "Stand-in Display", "Stand-in Sound" };
static const char *infos[] = { "Changes the stand-in display settings", "Changes the stand-in sound settings" };
#define COUNT ((intptr_t)(sizeof names / sizeof names[0]))

int CPlApplet(void *hwnd, unsigned int msg, intptr_t lParam1, intptr_t lParam2)
{
    switch (msg) {
    case CPL_INIT:
        return 1;
    case CPL_GETCOUNT:
        return (int)COUNT;
    case CPL_NEWINQUIRE: {
        NEWCPLINFOA *info = (NEWCPLINFOA *)lParam2;
        if (lParam1 < 0 || lParam1 >= COUNT)
            return 1;
        memset(info, 0, sizeof *info);
        info->dwSize = sizeof *info;
        info->lData = lParam1;
        strncpy(info->szName, names[lParam1], sizeof info->szName - 1);
        strncpy(info->szInfo, infos[lParam1], sizeof info->szInfo - 1);
        return 0;
    }
    case CPL_DBLCLK:
        if (lParam1 < 0 || lParam1 >= COUNT)
            return 1;
        printf("%s opened\n", names[lParam1]);
        fflush(stdout);
        return 0;
    case CPL_STOP:
    case CPL_EXIT:
        return 0;
    }
    return 0;
}
