/*
 * Stand-in for Windows' user32.dll, for KeySetting under Mono on X11 (mapped by the dllmap in
 * KeySetting.exe.config). It holds only the four functions the program calls:
 *   FindWindow    - the window whose title is lpWindowName, as the handle the form reports as
 *                   Handle (Mono's client window, the first child of the titled window).
 *   GetWindowRect - the screen rectangle of any X window.
 *   SendMessage   - posts the message to the window's WndProc/DefWndProc with the X client
 *                   message that Mono's WinForms reads as a posted message; the result is 0.
 *   HideCaret     - removes the caret of the window through Mono's WinForms, which owns carets,
 *                   so that it stays hidden; the window makes a new one when it next gets the focus.
 * Build: gcc -shared -fPIC -o libuser32.so user32.c -lX11
 */
#include <X11/Xlib.h>
#include <X11/Xatom.h>
#include <string.h>

typedef struct { int Left, Top, Right, Bottom; } RECT;

static Display *dpy;
static XErrorHandler previous;

static int ignore_error(Display *d, XErrorEvent *e)
{
    return d == dpy || previous == NULL ? 0 : previous(d, e);
}

/* Opens this library's own connection; X errors on it (a closed window) are ignored. */
static Display *begin(void)
{
    if (dpy == NULL)
        dpy = XOpenDisplay(NULL);
    if (dpy != NULL)
        previous = XSetErrorHandler(ignore_error);
    return dpy;
}

static void end(void)
{
    XSync(dpy, False);
    XSetErrorHandler(previous);
}

static int has_title(Window w, const char *title)
{
    Atom utf8 = XInternAtom(dpy, "UTF8_STRING", False), type;
    int format, same = 0;
    unsigned long count, after;
    unsigned char *name = NULL;
    char *plain = NULL;

    if (XGetWindowProperty(dpy, w, XInternAtom(dpy, "_NET_WM_NAME", False), 0, 1024, False, utf8,
                           &type, &format, &count, &after, &name) == Success && name != NULL) {
        same = strcmp((char *)name, title) == 0;
        XFree(name);
    } else if (XFetchName(dpy, w, &plain) && plain != NULL) {
        same = strcmp(plain, title) == 0;
        XFree(plain);
    }
    return same;
}

static Window find_titled(Window w, const char *title)
{
    Window root, parent, *children = NULL, found = 0;
    unsigned int n, i;

    if (has_title(w, title))
        return w;
    if (!XQueryTree(dpy, w, &root, &parent, &children, &n))
        return 0;
    for (i = 0; i < n && !found; i++)
        found = find_titled(children[i], title);
    if (children != NULL)
        XFree(children);
    return found;
}

void *FindWindow(const char *lpClassName, const char *lpWindowName)
{
    Window root, parent, *children = NULL, found;
    unsigned int n;

    (void)lpClassName;
    if (lpWindowName == NULL || begin() == NULL)
        return NULL;
    found = find_titled(DefaultRootWindow(dpy), lpWindowName);
    if (found && XQueryTree(dpy, found, &root, &parent, &children, &n) && n > 0)
        found = children[0];
    if (children != NULL)
        XFree(children);
    end();
    return (void *)found;
}

int GetWindowRect(void *hwnd, RECT *lpRect)
{
    XWindowAttributes a;
    Window child;
    int x, y, ok = 0;

    if (begin() == NULL)
        return 0;
    if (XGetWindowAttributes(dpy, (Window)hwnd, &a) &&
        XTranslateCoordinates(dpy, (Window)hwnd, a.root, 0, 0, &x, &y, &child)) {
        lpRect->Left = x;
        lpRect->Top = y;
        lpRect->Right = x + a.width;
        lpRect->Bottom = y + a.height;
        ok = 1;
    }
    end();
    return ok;
}

int SendMessage(void *hwnd, int wMsg, int wParam, int lParam)
{
    XEvent ev;

    if (begin() == NULL)
        return 0;
    memset(&ev, 0, sizeof ev);
    ev.xclient.type = ClientMessage;
    ev.xclient.window = (Window)hwnd;
    ev.xclient.message_type = XInternAtom(dpy, "_SWF_PostMessageAtom", False);
    ev.xclient.format = 32;
    ev.xclient.data.l[0] = (long)hwnd;
    ev.xclient.data.l[1] = wMsg;
    ev.xclient.data.l[2] = wParam;
    ev.xclient.data.l[3] = lParam;
    XSendEvent(dpy, (Window)hwnd, False, NoEventMask, &ev);
    end();
    return 0;
}

/* Mono's embedding API; these resolve against the mono runtime that loads this library. */
extern void *mono_assembly_name_new(const char *name);
extern void *mono_assembly_loaded(void *aname);
extern void *mono_assembly_get_image(void *assembly);
extern void *mono_class_from_name(void *image, const char *name_space, const char *name);
extern void *mono_class_get_method_from_name(void *klass, const char *name, int param_count);
extern void *mono_runtime_invoke(void *method, void *obj, void **params, void **exc);

int HideCaret(void *hWnd)
{
    void *assembly = mono_assembly_loaded(mono_assembly_name_new("System.Windows.Forms"));
    void *method, *args[1];

    if (assembly == NULL)
        return 0;
    method = mono_class_get_method_from_name(
        mono_class_from_name(mono_assembly_get_image(assembly), "System.Windows.Forms", "XplatUI"),
        "DestroyCaret", 1);
    if (method == NULL)
        return 0;
    args[0] = &hWnd;
    mono_runtime_invoke(method, NULL, args, NULL);
    return 1;
}
