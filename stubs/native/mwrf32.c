/* Stand-in for mwrf32.dll, the driver of the Mingwah M1 card reader that csM1MHCard talks to.
   The card on the reader is the file "card.m1" beside this library (see m1card.h).
   Only the functions csM1MHCard calls; 0 = done, anything else = failed. */
#include "m1card.h"

int rf_init(short port, int baud) { return 1; }
void rf_exit(int icdev) { }
short rf_beep(int icdev, int msec) { return 0; }
short rf_reset(int icdev, int msec) { return 0; }

short rf_request(int icdev, int mode, unsigned short *tagtype)
{
	FILE *f = m1_card("rb");
	if (!f)
		return 1;
	fclose(f);
	*tagtype = 4;
	return 0;
}

short rf_anticoll(int icdev, int bcnt, unsigned int *snr) { *snr = 0x01004d31; return 0; }
short rf_select(int icdev, unsigned int snr, unsigned char *size) { *size = 8; return 0; }
short rf_load_key(int icdev, int mode, int secnr, unsigned char *keybuff) { return 0; }
short rf_authentication(int icdev, int mode, int secnr) { return 0; }
short rf_read(int icdev, int blocknr, unsigned char *databuff) { return m1_block(blocknr, databuff, 0); }
short rf_write(int icdev, int blocknr, unsigned char *databuff) { return m1_block(blocknr, databuff, 1); }

/* "ffffffffffff" (len characters) -> len/2 bytes */
short a_hex(const char *asc, unsigned char *hex, int len)
{
	int i;
	unsigned v;
	for (i = 0; i + 1 < len; i += 2)
	{
		sscanf(asc + i, "%2x", &v);
		hex[i / 2] = (unsigned char)v;
	}
	return 0;
}
