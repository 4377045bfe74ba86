/* Stand-in for MifsDLL.dll, the driver of the M1 card reader (COMn or USB) that csM1Card talks to.
   The card on the reader is the file "card.m1" beside this library (see m1card.h).
   Only the functions csM1Card calls; 0 = done, anything else = failed. */
#include "m1card.h"

int OpenComm(const char *commPort, int baud) { return 0; }
void CloseComm(void) { }
void mifs_Buzzer(int times) { }

int mifs_request_2(int mode)
{
	FILE *f = m1_card("rb");
	if (!f)
		return 1;
	fclose(f);
	return 0;
}

int mifs_anticoll(int bcnt, unsigned char *serial) { memcpy(serial, "\x4d\x31\x00\x01", 4); return 0; }
int mifs_select(unsigned char *serial) { return 0; }
int mifs_authenticationE2(int auth_mode, unsigned char *serial, int sector) { return 0; }
int mifs_read(int adr, unsigned char *data) { return m1_block(adr, data, 0); }
int mifs_write(int adr, unsigned char *data) { return m1_block(adr, data, 1); }
