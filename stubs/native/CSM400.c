/* Stand-in for CSM400.dll, the caller-ID phone box that CSM.Device (csCSMDevice.cs) talks to.
   The line rings when the file "ring.txt" appears beside this library: its text is the calling
   number. CSM_GetEvent reports it once as CSM_EVENT_CALLIN and takes the file away; with no
   ring it reports no event (code 0). Only the functions fmMain calls through CSM.Device. */
#include "beside.h"

typedef struct
{
	unsigned code;
	unsigned result;
	char data[256];
} CSM_EVENT;

unsigned CSM_Create(void) { return 1; }
unsigned CSM_TestComm(unsigned handle, unsigned char com) { return 1; }
unsigned CSM_Open(unsigned handle, unsigned char com) { return 1; }

void CSM_GetEvent(unsigned handle, CSM_EVENT *e)
{
	char path[4096];
	FILE *f;
	memset(e, 0, sizeof *e);
	beside("ring.txt", path, sizeof path);
	f = fopen(path, "rb");
	if (!f)
		return;
	if (fgets(e->data, sizeof e->data, f))
		e->data[strcspn(e->data, "\r\n ")] = 0;
	fclose(f);
	remove(path);
	e->code = 0x1409; /* CSM_EVENT_CALLIN */
	e->result = 1;
}
