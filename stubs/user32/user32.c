/* Stand-in for the Windows user32.dll on this machine: Mono loads it from the program's folder as
   libuser32.dll.so. It answers the two functions the program calls (see src/User32.cs). */
#include <X11/Xlib.h>

#define SM_CXVSCROLL 2
#define SM_CXVIRTUALSCREEN 78
#define SM_CYVIRTUALSCREEN 79

/* Virtual screen size from the X display's default screen; 1280x1024 when there is no display. */
int GetSystemMetrics(int index)
{
    int value = 0;
    Display *display;

    if (index == SM_CXVSCROLL)
        return 17;
    if (index != SM_CXVIRTUALSCREEN && index != SM_CYVIRTUALSCREEN)
        return 0;
    display = XOpenDisplay(NULL);
    if (display == NULL)
        return index == SM_CXVIRTUALSCREEN ? 1280 : 1024;
    if (index == SM_CXVIRTUALSCREEN)
        value = DisplayWidth(display, DefaultScreen(display));
    else
        value = DisplayHeight(display, DefaultScreen(display));
    XCloseDisplay(display);
    return value;
}

/* Accepts the call; the window order is left to the window manager. */
int SetWindowPos(void *hWnd, void *hWndInsertAfter, int x, int y, int cx, int cy, unsigned int flags)
{
    return 1;
}
