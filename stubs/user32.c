/*
 * Stand-in for the Windows desktop's user32.dll on X11 (Xvfb or any X server), built into
 * libuser32.so beside the assemblies. Only the functions this library calls. A window handle is
 * the X window id; keys are sent through the XTest extension.
 */
#include <stdint.h>
#include <X11/Xlib.h>
#include <X11/Xatom.h>
#include <X11/Xutil.h>
#include <X11/keysym.h>
#include <X11/extensions/XTest.h>

typedef struct { int32_t left, top, right, bottom; } RECT;

static Display *dpy;

/* A handle that names no window is an X error; the call then just fails, as on Windows. */
static int ignore_error(Display *d, XErrorEvent *e) { (void)d; (void)e; return 0; }

static Display *display(void)
{
    if (!dpy && (dpy = XOpenDisplay(NULL)) != NULL) XSetErrorHandler(ignore_error);
    return dpy;
}

/* Copies UTF-8 text as UTF-16 into buf (at most max - 1 units, then a terminator). */
static int copy_utf16(const unsigned char *s, uint16_t *buf, int max)
{
    int n = 0;
    if (max <= 0) return 0;
    while (s && *s && n < max - 1) {
        uint32_t c = *s++;
        int more = c >= 0xF0 ? 3 : c >= 0xE0 ? 2 : c >= 0xC0 ? 1 : 0;
        if (more) c &= 0x3F >> more;
        for (; more && (*s & 0xC0) == 0x80; more--) c = (c << 6) | (*s++ & 0x3F);
        if (c >= 0x10000) {
            if (n + 2 > max - 1) break;
            c -= 0x10000;
            buf[n++] = (uint16_t)(0xD800 + (c >> 10));
            buf[n++] = (uint16_t)(0xDC00 + (c & 0x3FF));
        } else {
            buf[n++] = (uint16_t)c;
        }
    }
    buf[n] = 0;
    return n;
}

int GetWindowTextW(Window w, uint16_t *buf, int max)
{
    Atom type;
    int format, n;
    unsigned long count, after;
    unsigned char *data = NULL;
    char *name = NULL;
    if (max > 0) buf[0] = 0;
    if (!display() || !w) return 0;
    if (XGetWindowProperty(dpy, w, XInternAtom(dpy, "_NET_WM_NAME", False), 0, 4096, False,
                           XInternAtom(dpy, "UTF8_STRING", False), &type, &format, &count, &after, &data) == Success
        && data && count > 0) {
        n = copy_utf16(data, buf, max);
        XFree(data);
        return n;
    }
    if (data) XFree(data);
    if (!XFetchName(dpy, w, &name) || !name) return 0;
    n = copy_utf16((unsigned char *)name, buf, max);
    XFree(name);
    return n;
}

int GetClassNameW(Window w, uint16_t *buf, int max)
{
    XClassHint hint = { NULL, NULL };
    int n = 0;
    if (max > 0) buf[0] = 0;
    if (!display() || !w || !XGetClassHint(dpy, w, &hint)) return 0;
    n = copy_utf16((unsigned char *)hint.res_class, buf, max);
    if (hint.res_name) XFree(hint.res_name);
    if (hint.res_class) XFree(hint.res_class);
    return n;
}

int GetWindowRect(Window w, RECT *rect)
{
    XWindowAttributes attr;
    Window child;
    int x, y;
    rect->left = rect->top = rect->right = rect->bottom = 0;
    if (!display() || !w || !XGetWindowAttributes(dpy, w, &attr)) return 0;
    if (!XTranslateCoordinates(dpy, w, attr.root, 0, 0, &x, &y, &child)) return 0;
    rect->left = x;
    rect->top = y;
    rect->right = x + attr.width;
    rect->bottom = y + attr.height;
    return 1;
}

/* X has no lock on an open clipboard, so no window ever holds it open. */
Window GetOpenClipboardWindow(void)
{
    return 0;
}

int SetForegroundWindow(Window w)
{
    if (!display() || !w) return 0;
    XRaiseWindow(dpy, w);
    XSetInputFocus(dpy, w, RevertToParent, CurrentTime);
    XSync(dpy, False);
    return 1;
}

#define SW_RESTORE 9

int ShowWindow(Window w, int cmd)
{
    if (!display() || !w) return 0;
    if (cmd == SW_RESTORE) XMapRaised(dpy, w);
    XSync(dpy, False);
    return 1;
}

#define KEYEVENTF_KEYUP 2

void keybd_event(unsigned char vk, unsigned char scan, int flags, int extra)
{
    KeySym sym = vk == 0x11 ? XK_Control_L : vk == 0x56 ? XK_v : vk == 0x0D ? XK_Return : NoSymbol;
    (void)scan;
    (void)extra;
    if (!display() || sym == NoSymbol) return;
    XTestFakeKeyEvent(dpy, XKeysymToKeycode(dpy, sym), !(flags & KEYEVENTF_KEYUP), CurrentTime);
    XFlush(dpy);
}
