/* Stand-in for mwic_32.dll, the driver of the Mingwah contact IC card reader that csICCard talks to.
   The card on the reader is the file "card.ic" beside this library: an SLE4442 card, its 256 bytes of
   memory and then its 3-byte PSC. What the file does not hold is erased (0xFF), so an empty file
   (touch card.ic) is a blank card with the factory PSC FF FF FF; no file is no card on the reader.
   As on the card, memory is written only after the right PSC was presented.
   Only the functions csICCard calls; 0 = done, anything else = failed. */
#include "beside.h"

static int psc_checked;

static FILE *ic_card(const char *mode)
{
	char path[4096];
	beside("card.ic", path, sizeof path);
	return fopen(path, mode);
}

/* len bytes of the card from offset (the PSC is at 256); 1 when there is no card */
static int ic_read(int offset, int len, unsigned char *data)
{
	FILE *f = ic_card("rb");
	if (!f)
		return 1;
	memset(data, 0xff, len);
	fseek(f, offset, SEEK_SET);
	fread(data, 1, len, f);
	fclose(f);
	return 0;
}

int auto_init(int port, int baud) { psc_checked = 0; return 1; }
short ic_exit(int icdev) { psc_checked = 0; return 0; }

short chk_4442(int icdev)
{
	unsigned char b;
	return ic_read(0, 1, &b);
}

short csc_4442(int icdev, short len, unsigned char *psc)
{
	unsigned char card[3];
	if (len != 3 || ic_read(256, 3, card))
		return 1;
	psc_checked = memcmp(card, psc, 3) == 0;
	return !psc_checked;
}

short srd_4442(int icdev, short offset, short len, unsigned char *data)
{
	return offset < 0 || offset + len > 256 || ic_read(offset, len, data);
}

short swr_4442(int icdev, short offset, short len, unsigned char *data)
{
	unsigned char card[259];
	FILE *f;
	if (!psc_checked || offset < 0 || offset + len > 256 || ic_read(0, sizeof card, card))
		return 1;
	memcpy(card + offset, data, len);
	f = ic_card("wb");
	fwrite(card, 1, sizeof card, f);
	fclose(f);
	return 0;
}
