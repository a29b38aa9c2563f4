/* Stand-in for the Windows WGL and GDI calls 001_OpenGL makes (opengl32.dll, gdi32.dll), which
   don't exist on Linux: a device stand-in with no device context and no glyph lists, whose calls
   succeed. Linked to libGL, so glXGetProcAddress and the gl* functions resolve through it. */
#include <stddef.h>

void *wglGetCurrentDC(void) { return NULL; }

int wglUseFontOutlinesW(void *hdc, unsigned first, unsigned count, unsigned listBase,
                        float deviation, float extrusion, int format, void *glyphs)
{
	return 1;
}

void *SelectObject(void *dc, void *object) { return NULL; }

int DeleteObject(void *object) { return 1; }
