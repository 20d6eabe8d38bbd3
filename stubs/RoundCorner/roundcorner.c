/* Stand-in for the two Windows API calls of BRIMEFEN.SetRoundCorner (user32.dll SetWindowRgn,
 * gdi32.dll CreateRoundRectRgn), which Mono lacks. Built by the build with the machine's cc and
 * mapped for Mono by the dllmap in MeldaRa.exe.config. Windows itself uses the real ones.
 * A region is kept as its rectangle and corner size; the window is left as it is (no shaping). */
#include <stdlib.h>

typedef struct { int x1, y1, x2, y2, w, h; } RoundRectRgn;

void *CreateRoundRectRgn(int x1, int y1, int x2, int y2, int w, int h)
{
    RoundRectRgn *rgn = malloc(sizeof *rgn);
    if (rgn) { rgn->x1 = x1; rgn->y1 = y1; rgn->x2 = x2; rgn->y2 = y2; rgn->w = w; rgn->h = h; }
    return rgn;
}

/* Like Windows, the system owns the region after the call: it is freed here. Nonzero is success. */
int SetWindowRgn(void *hwnd, void *rgn, int redraw)
{
    free(rgn);
    return hwnd != NULL;
}
