/* Shared by the M1 card reader stand-ins (MifsDLL.c, mwrf32.c). */
#include "beside.h"

/* The M1 (Mifare One 1K) card on the reader: "card.m1", 64 blocks of 16 bytes; an empty file
   is a blank card, no file is no card on the reader. NULL when there is no card. */
static FILE *m1_card(const char *mode)
{
	char path[4096];
	beside("card.m1", path, sizeof path);
	return fopen(path, mode);
}

static int m1_block(int block, unsigned char *data, int write)
{
	FILE *f = m1_card(write ? "r+b" : "rb");
	if (!f)
		return 1;
	if (!write)
		memset(data, 0, 16);
	fseek(f, block * 16L, SEEK_SET);
	if (write)
		fwrite(data, 1, 16, f);
	else
		fread(data, 1, 16, f);
	fclose(f);
	return 0;
}
