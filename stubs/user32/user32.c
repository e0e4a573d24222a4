/* Stand-in for the three user32.dll calls of StaticSaver_Preview (IsWindow, IsWindowVisible, GetClientRect),
   over X11: under Mono a window handle is an X window id. Built as libuser32.so, which Mono finds for
   "user32.dll". */
#include <X11/Xlib.h>

static Display *display;
static int failed;

/* Xlib's default handler ends the process on BadWindow; a window that is gone is only "no window" here. */
static int on_error(Display *d, XErrorEvent *e)
{
    failed = 1;
    return 0;
}

static int get_attributes(unsigned long window, XWindowAttributes *attributes)
{
    if (!display)
    {
        display = XOpenDisplay(NULL);
        XSetErrorHandler(on_error);
    }
    failed = 0;
    return display && XGetWindowAttributes(display, window, attributes) && !failed;
}

int IsWindow(unsigned long window)
{
    XWindowAttributes attributes;
    return get_attributes(window, &attributes);
}

int IsWindowVisible(unsigned long window)
{
    XWindowAttributes attributes;
    return get_attributes(window, &attributes) && attributes.map_state == IsViewable;
}

/* rect is a System.Drawing.Rectangle: x, y, width, height. */
int GetClientRect(unsigned long window, int *rect)
{
    XWindowAttributes attributes;
    if (!get_attributes(window, &attributes))
    {
        return 0;
    }
    rect[0] = 0;
    rect[1] = 0;
    rect[2] = attributes.width;
    rect[3] = attributes.height;
    return 1;
}
