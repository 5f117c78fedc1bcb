/*
 * Stand-in for Windows' user32.dll, so the program runs under Mono on Linux. Build it as
 * stubs/libuser32.so (see README.md); Mono finds it through LD_LIBRARY_PATH.
 * ReleaseCapture reports success. SendMessage runs the title-bar drag of WM_NCLBUTTONDOWN with
 * HTCAPTION: the window follows the pointer until the left button is up. GetAsyncKeyState reads
 * the X server's key state.
 */
#include <stdint.h>
#include <unistd.h>
#include <X11/Xlib.h>
#include <X11/keysym.h>

static Display *display;

static int open_display(void)
{
    return display || (display = XOpenDisplay(NULL));
}

int ReleaseCapture(void) { return 1; }

/* Only a caption press (WM_NCLBUTTONDOWN, HTCAPTION) does anything: it moves the top-level X
 * window that holds hWnd by the pointer's offset from the press, and returns when Button1 is up. */
intptr_t SendMessage(intptr_t hWnd, int msg, int wParam, int lParam)
{
    Window window = (Window)hWnd, root, parent, child, *children;
    unsigned int count, mask;
    int startX, startY, x, y, windowX, windowY;
    XWindowAttributes attributes;
    if (msg != 0xA1 || wParam != 2 || !open_display())
        return 0;
    root = DefaultRootWindow(display);
    while (XQueryTree(display, window, &root, &parent, &children, &count)) {
        if (children)
            XFree(children);
        if (parent == root)
            break;
        window = parent;
    }
    if (!XGetWindowAttributes(display, window, &attributes)
        || !XQueryPointer(display, root, &root, &child, &startX, &startY, &windowX, &windowY, &mask))
        return 0;
    for (x = startX, y = startY; mask & Button1Mask; usleep(10000)) {
        XMoveWindow(display, window, attributes.x + x - startX, attributes.y + y - startY);
        XFlush(display);
        XQueryPointer(display, root, &root, &child, &x, &y, &windowX, &windowY, &mask);
    }
    return 0;
}

/* True while the key with this keysym is down on the program's display. */
static int keysym_held(KeySym keysym)
{
    char keys[32];
    KeyCode code;
    if (!open_display())
        return 0;
    code = XKeysymToKeycode(display, keysym);
    if (!code)
        return 0;
    XQueryKeymap(display, keys);
    return (keys[code / 8] >> (code % 8)) & 1;
}

/* The keysym of a Windows virtual-key code; 0 for codes a hotkey here cannot hold. */
static KeySym vk_keysym(int vk)
{
    if (vk >= 'A' && vk <= 'Z') return XK_a + (vk - 'A');
    if (vk >= '0' && vk <= '9') return XK_0 + (vk - '0');
    if (vk >= 112 && vk <= 135) return XK_F1 + (vk - 112);
    switch (vk) {
    case 9: return XK_Tab;
    case 13: return XK_Return;
    case 27: return XK_Escape;
    case 32: return XK_space;
    case 37: return XK_Left;
    case 38: return XK_Up;
    case 39: return XK_Right;
    case 40: return XK_Down;
    case 160: return XK_Shift_L;
    case 161: return XK_Shift_R;
    case 162: return XK_Control_L;
    case 163: return XK_Control_R;
    case 164: return XK_Alt_L;
    case 165: return XK_Alt_R;
    }
    return 0;
}

/* The high bit is set while the key is held, as on Windows. */
short GetAsyncKeyState(int vk)
{
    int held;
    KeySym keysym;
    switch (vk) {
    case 16: held = keysym_held(XK_Shift_L) || keysym_held(XK_Shift_R); break;
    case 17: held = keysym_held(XK_Control_L) || keysym_held(XK_Control_R); break;
    case 18: held = keysym_held(XK_Alt_L) || keysym_held(XK_Alt_R); break;
    default: held = (keysym = vk_keysym(vk)) && keysym_held(keysym);
    }
    return held ? (short)0x8000 : 0;
}
