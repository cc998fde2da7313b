/* Stand-in for Windows' user32, built to libuser32.so beside the exe: the functions that NativeMethods
   imports. This machine has no Lync toast or conversation windows, so FindWindow finds none and the
   others report success. */
typedef struct { int x, y; } POINT;

void *FindWindow(const char *className, const char *windowName) { return 0; }
int ShowWindowAsync(void *window, int command) { return 1; }
int BringWindowToTop(void *window) { return 1; }
int ClientToScreen(void *window, POINT *point) { return 1; }
void mouse_event(unsigned flags, unsigned x, unsigned y, unsigned data, void *extraInfo) { }
