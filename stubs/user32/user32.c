/*
 * Stand-in for Windows' user32.dll, which Mono does not have: only LoadCursorFromFileW, called by
 * Utility.CreateCursorImpl. Built with gcc against libX11 into the program folder as libuser32.so,
 * which Mono loads for "user32.dll". It answers 0 when the cursor file cannot be opened, else a
 * standard X cursor created on its own display connection, which stays open so the cursor lives.
 */
#include <stdio.h>
#include <X11/Xlib.h>
#include <X11/cursorfont.h>

static Display *display;

unsigned long LoadCursorFromFileW(const unsigned short *name)
{
	char path[4096];
	size_t n = 0;
	FILE *file;
	Cursor cursor;

	/* The name comes as UTF-16; the folders it lies in are plain ASCII paths. */
	while (name[n] != 0 && n < sizeof(path) - 1) {
		path[n] = name[n] < 128 ? (char)name[n] : '?';
		n++;
	}
	path[n] = 0;

	file = fopen(path, "rb");
	if (file == NULL)
		return 0;
	fclose(file);

	if (display == NULL)
		display = XOpenDisplay(NULL);
	if (display == NULL)
		return 0;
	cursor = XCreateFontCursor(display, XC_left_ptr);
	XFlush(display);
	return cursor;
}
