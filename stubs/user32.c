/*
 * Stand-in for Windows' user32.dll on Linux, built as libuser32.so beside SpinMyCursor.exe so that
 * Mono loads it for [DllImport("user32.dll")]. Not Windows code: it exports only the functions that
 * KeyboardHelper, MouseLib and WinLib import, each doing its work on the X display through Xlib
 * and XFixes. With no display every call answers "nothing".
 */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <X11/Xlib.h>
#include <X11/Xutil.h>
#include <X11/keysym.h>
#include <X11/extensions/Xfixes.h>

typedef int BOOL;
typedef void *HANDLE;

typedef struct { int32_t x, y; } POINT;
typedef struct {
    int32_t cbSize;
    int32_t flags;
    HANDLE hCursor;
    POINT ptScreenPos;
} CURSORINFO;

#define CURSOR_SHOWING 1
#define SPI_SETCURSORS 0x57
#define HWND_TOPMOST ((HANDLE)(intptr_t)-1)

static Display *display;
static int cursor_hidden;

/* One connection for the life of the process: XFixes undoes a client's hide when it disconnects.
 * XFixes serves a client only the requests of the version that it asked for. */
static Display *get_display(void) {
    int major = 4, minor = 0;
    if (!display && (display = XOpenDisplay(NULL))) XFixesQueryVersion(display, &major, &minor);
    return display;
}

/* The keys that KeyboardHelper.VirtualKeyStates holds. */
static KeySym virtual_key_to_keysym(int vk) {
    switch (vk) {
    case 0x1B: return XK_Escape;
    default: return NoSymbol;
    }
}

/* The high bit is set while the key is down. */
short GetKeyState(int nVirtKey) {
    Display *d = get_display();
    KeySym sym = virtual_key_to_keysym(nVirtKey);
    if (!d || sym == NoSymbol) return 0;
    KeyCode code = XKeysymToKeycode(d, sym);
    char keys[32];
    XQueryKeymap(d, keys);
    return (keys[code / 8] & (1 << (code % 8))) ? (short)0x8000 : 0;
}

/* Windows masks are rows of 16-bit words, most significant bit first; X bitmaps are byte rows,
 * least significant bit first. AND 1 means transparent, XOR 1 means white. */
HANDLE CreateCursor(HANDLE hInst, int xHotSpot, int yHotSpot, int nWidth, int nHeight,
                    const uint8_t *pvANDPlane, const uint8_t *pvXORPlane) {
    Display *d = get_display();
    if (!d || nWidth <= 0 || nHeight <= 0) return NULL;
    int win_stride = (nWidth + 15) / 16 * 2, x_stride = (nWidth + 7) / 8;
    char *source = calloc(x_stride * nHeight, 1), *mask = calloc(x_stride * nHeight, 1);
    for (int y = 0; y < nHeight; y++)
        for (int x = 0; x < nWidth; x++) {
            int bit = 0x80 >> (x % 8), i = y * win_stride + x / 8, o = y * x_stride + x / 8;
            if (!(pvANDPlane[i] & bit)) mask[o] |= 1 << (x % 8);
            if (pvXORPlane[i] & bit) source[o] |= 1 << (x % 8);
        }
    Window root = DefaultRootWindow(d);
    Pixmap src = XCreateBitmapFromData(d, root, source, nWidth, nHeight);
    Pixmap msk = XCreateBitmapFromData(d, root, mask, nWidth, nHeight);
    XColor white = { .red = 0xFFFF, .green = 0xFFFF, .blue = 0xFFFF }, black = { 0 };
    Cursor cursor = XCreatePixmapCursor(d, src, msk, &white, &black, xHotSpot, yHotSpot);
    XFreePixmap(d, src);
    XFreePixmap(d, msk);
    free(source);
    free(mask);
    return (HANDLE)(uintptr_t)cursor;
}

/* Replacing a system cursor with the program's own one hides the pointer on the whole screen;
 * the cursor handed in belongs to the "system" from now on, as on Windows, and is freed. */
BOOL SetSystemCursor(HANDLE hcur, uint32_t id) {
    Display *d = get_display();
    if (!d) return 0;
    if (hcur) XFreeCursor(d, (Cursor)(uintptr_t)hcur);
    if (!cursor_hidden) XFixesHideCursor(d, DefaultRootWindow(d));
    cursor_hidden = 1;
    XFlush(d);
    return 1;
}

/* Only SPI_SETCURSORS, which reloads the system cursors: the pointer shows again. */
BOOL SystemParametersInfo(uint32_t uiAction, uint32_t uiParam, void *pvParam, uint32_t fWinIni) {
    Display *d = get_display();
    if (!d || uiAction != SPI_SETCURSORS) return 0;
    if (cursor_hidden) XFixesShowCursor(d, DefaultRootWindow(d));
    cursor_hidden = 0;
    XFlush(d);
    return 1;
}

BOOL GetCursorInfo(CURSORINFO *pci) {
    Display *d = get_display();
    if (!d || !pci) return 0;
    XFixesCursorImage *image = XFixesGetCursorImage(d);
    if (!image) return 0;
    pci->flags = cursor_hidden ? 0 : CURSOR_SHOWING;
    pci->hCursor = (HANDLE)(uintptr_t)image->cursor_serial;
    pci->ptScreenPos.x = image->x;
    pci->ptScreenPos.y = image->y;
    XFree(image);
    return 1;
}

static Window find_by_name(Display *d, Window w, const char *name) {
    char *title = NULL;
    if (XFetchName(d, w, &title) && title) {
        int same = strcmp(title, name) == 0;
        XFree(title);
        if (same) return w;
    }
    Window root, parent, *children = NULL, found = 0;
    unsigned int n = 0;
    if (!XQueryTree(d, w, &root, &parent, &children, &n)) return 0;
    for (unsigned int i = 0; i < n && !found; i++) found = find_by_name(d, children[i], name);
    if (children) XFree(children);
    return found;
}

/* Windows have no class names here: a window is found by its title alone. */
HANDLE FindWindow(const char *lpClassName, const char *lpWindowName) {
    Display *d = get_display();
    if (!d || !lpWindowName) return NULL;
    return (HANDLE)(uintptr_t)find_by_name(d, DefaultRootWindow(d), lpWindowName);
}

/* Only HWND_TOPMOST is done: the window's top-level ancestor is raised above its siblings. */
BOOL SetWindowPos(HANDLE hWnd, HANDLE hWndInsertAfter, int X, int Y, int cx, int cy, uint32_t uFlags) {
    Display *d = get_display();
    if (!d || !hWnd || hWndInsertAfter != HWND_TOPMOST) return 0;
    Window w = (Window)(uintptr_t)hWnd, root, parent, *children;
    unsigned int n;
    while (XQueryTree(d, w, &root, &parent, &children, &n)) {
        if (children) XFree(children);
        if (parent == root) break;
        w = parent;
    }
    XRaiseWindow(d, w);
    XFlush(d);
    return 1;
}
