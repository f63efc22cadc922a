/* Stand-in for the Windows user32.dll: only the calls that the program makes. There is no
   Windows window manager here, so these answer plainly: no window is found, captured or moved. */
#include <stddef.h>

int ReleaseCapture(void) { return 1; }
int SendMessage(void *hwnd, int msg, int wparam, int lparam) { return 0; }
void *GetDesktopWindow(void) { return NULL; }
void *FindWindow(const char *class_name, const char *window_name) { return NULL; }
int ShowWindow(void *hwnd, int cmd) { return 0; }
int SetForegroundWindow(void *hwnd) { return 0; }
