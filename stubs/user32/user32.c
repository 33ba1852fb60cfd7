/* Stand-in for user32.dll, a Windows host part: only the calls that Setup (GetSystemMenu,
 * GetMenuItemCount, RemoveMenu) and the cleaner (SendInput) make. X11 has no system menu, so
 * each window's menu is a count of entries that RemoveMenu lowers; SendInput plays the mouse
 * button events on the X display with XTest. Mono raises Click for a right click too, so the
 * cleaner's Scan button answers its own played click with another SendInput; on Windows that one
 * lands on the menu just opened, here it would close it, so a call within a second of the last
 * one is dropped. Built as libUser32.so, which Mono finds as "User32". */
#include <stdint.h>
#include <time.h>
#include <X11/Xlib.h>
#include <X11/extensions/XTest.h>

#define MOUSEEVENTF_RIGHTDOWN 0x0008
#define MOUSEEVENTF_RIGHTUP 0x0010
#define SYSTEM_MENU_ENTRIES 7 /* Restore, Move, Size, Minimize, Maximize, separator, Close */
#define MAX_MENUS 64

typedef struct { int32_t dx, dy; uint32_t mouseData, dwFlags, time; void *dwExtraInfo; } MOUSEINPUT;
typedef struct { uint32_t type; MOUSEINPUT mi; } INPUT;

static void *menus[MAX_MENUS];
static int counts[MAX_MENUS];

static int slot(void *menu)
{
    for (int i = 0; i < MAX_MENUS; i++) {
        if (menus[i] == menu) return i;
        if (menus[i] == 0) { menus[i] = menu; counts[i] = SYSTEM_MENU_ENTRIES; return i; }
    }
    return -1;
}

void *GetSystemMenu(void *window, int revert)
{
    int i = slot(window);
    if (i >= 0 && revert) counts[i] = SYSTEM_MENU_ENTRIES;
    return window;
}

int GetMenuItemCount(void *menu)
{
    int i = slot(menu);
    return i < 0 ? -1 : counts[i];
}

int RemoveMenu(void *menu, int position, int flags)
{
    int i = slot(menu);
    if (i < 0 || position < 0 || position >= counts[i]) return 0;
    counts[i]--;
    return 1;
}

unsigned int SendInput(unsigned int count, INPUT *inputs, int size)
{
    static long long last;
    struct timespec now;
    clock_gettime(CLOCK_MONOTONIC, &now);
    long long ms = now.tv_sec * 1000LL + now.tv_nsec / 1000000;
    if (last && ms - last < 1000) return 0;
    last = ms;
    Display *display = XOpenDisplay(0);
    if (!display) return 0;
    for (unsigned int i = 0; i < count; i++) {
        uint32_t flags = inputs[i].mi.dwFlags;
        if (inputs[i].type != 0) continue;
        if (flags & MOUSEEVENTF_RIGHTDOWN) XTestFakeButtonEvent(display, 3, True, CurrentTime);
        if (flags & MOUSEEVENTF_RIGHTUP) XTestFakeButtonEvent(display, 3, False, CurrentTime);
    }
    XFlush(display);
    XCloseDisplay(display);
    return count;
}
