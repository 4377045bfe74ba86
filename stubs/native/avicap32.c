/* Stand-in for avicap32.dll (the Video for Windows capture window) with its camera, and for the
   user32 SendMessageA calls WebCamera sends to that window. The camera is plain: it connects and
   previews nothing; WM_CAP_FILE_SAVEDIBA writes a blank (white) 24-bit BMP of the window's size. */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define WM_CAP_DRIVER_CONNECT    0x40a
#define WM_CAP_DRIVER_DISCONNECT 0x40b
#define WM_CAP_FILE_SAVEDIBA     0x419
#define WM_CAP_SET_PREVIEW       0x432
#define WM_CAP_SET_PREVIEWRATE   0x434

typedef struct
{
	int width, height, connected;
} CAPWINDOW;

void *capCreateCaptureWindowA(const char *name, int style, int x, int y, int width, int height, void *parent, int id)
{
	CAPWINDOW *w = calloc(1, sizeof *w);
	w->width = width;
	w->height = height;
	return w;
}

static void put32(unsigned char *p, unsigned v)
{
	p[0] = v; p[1] = v >> 8; p[2] = v >> 16; p[3] = v >> 24;
}

static int save_dib(const char *file, int width, int height)
{
	int row = (width * 3 + 3) & ~3, y;
	unsigned char head[54] = { 'B', 'M' }, *line;
	FILE *f = fopen(file, "wb");
	if (!f)
		return 0;
	put32(head + 2, 54 + row * height);
	put32(head + 10, 54);
	put32(head + 14, 40);
	put32(head + 18, width);
	put32(head + 22, height);
	head[26] = 1;
	head[28] = 24;
	put32(head + 34, row * height);
	fwrite(head, 1, 54, f);
	line = malloc(row);
	memset(line, 0xff, row);
	for (y = 0; y < height; y++)
		fwrite(line, 1, row, f);
	free(line);
	fclose(f);
	return 1;
}

intptr_t SendMessageA(void *hwnd, unsigned msg, intptr_t wparam, intptr_t lparam)
{
	CAPWINDOW *w = hwnd;
	if (!w)
		return 0;
	switch (msg)
	{
	case WM_CAP_DRIVER_CONNECT:
		w->connected = 1;
		return 1;
	case WM_CAP_DRIVER_DISCONNECT:
		w->connected = 0;
		return 1;
	case WM_CAP_SET_PREVIEW:
	case WM_CAP_SET_PREVIEWRATE:
		return w->connected;
	case WM_CAP_FILE_SAVEDIBA:
		return w->connected && save_dib((const char *)lparam, w->width, w->height);
	}
	return 0;
}
