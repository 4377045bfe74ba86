/*
 * Reads a card number from a smart card through the Windows PC/SC API in WinScard.dll.
 * GetCardNumber opens a context, lists readers and connects to the returned reader name. It then
 * sends an ISO 7816-4 SELECT and, if that succeeds, a READ BINARY. It returns the 16 data bytes as
 * labelled text, an empty string if any step fails, or an exception message.
 */
using System;
using System.Text;

namespace elvetra
{
    class csRFIDCard
    {
        #region PC/SC定义
        /// <summary>
        /// Protocol header passed to SCardTransmit; two 32-bit ints give the 8-byte length set in
        /// cbPciLength.
        /// </summary>
        public struct SCARD_IO_REQUEST
        {
            public int dwProtocol;
            public int cbPciLength;
        }

        [System.Runtime.InteropServices.DllImport("WinScard.dll")]
        public static extern int SCardEstablishContext(uint dwScope, int nNotUsed1, int nNotUsed2, ref int phContext);
        [System.Runtime.InteropServices.DllImport("WinScard.dll")]
        public static extern int SCardReleaseContext(int phContext);
        [System.Runtime.InteropServices.DllImport("WinScard.dll")]
        public static extern int SCardConnect(int hContext, string cReaderName, uint dwShareMode, uint dwPrefProtocol, ref int phCard, ref int ActiveProtocol);
        [System.Runtime.InteropServices.DllImport("WinScard.dll")]
        public static extern int SCardDisconnect(int hCard, int Disposition);
        [System.Runtime.InteropServices.DllImport("WinScard.dll")]
        public static extern int SCardListReaders(int hContext, string cGroups, ref string cReaderLists, ref int nReaderCount);
        [System.Runtime.InteropServices.DllImport("WinScard.dll")]
        public static extern int SCardTransmit(int hCard, ref SCARD_IO_REQUEST pioSendPci, byte[] pbSendBuffer,
            int cbSendLength, ref SCARD_IO_REQUEST pioRecvPci, ref byte pbRecvBuffer, ref int pcbRecvLength);
        #endregion
        #region 应用函数
        public string GetCardNumber()
        {
            int ReaderContext = 0, CardHandle = 0, ActiveProtocol = 0;
            int ReaderCount = -1;
            string ReaderList = string.Empty;
            SCARD_IO_REQUEST SendPci, RecvPci;
            // SELECT (INS 0xA4) with a 2-byte data field; P2 0x0C asks for no response data, so
            // only the 2-byte status word comes back.
            byte[] SendBuffer = new byte[] { 0x00, 0xA4, 0x02, 0x0C, 0x02, 0xFE, 0x14 };
            // READ BINARY (INS 0xB0) at offset 0 with Le 0x10, asking for 16 bytes.
            byte[] ReadBuffer = new byte[] { 0x00, 0xB0, 0x00, 0x00, 0x10 };
            byte[] result = new byte[2];
            int resultLength = 2;
            // 18 = 16 data bytes plus the SW1 SW2 status bytes.
            byte[] CardNumber = new byte[0x12];
            int CardNumberLength = 0x12;
            string number = "";
            try
            {
                // Scope 0 is user scope; each nested step runs only if the previous call returned
                // 0.
                if (SCardEstablishContext(0x00, 0, 0, ref ReaderContext) == 0)
                {
                    if (SCardListReaders(ReaderContext, null, ref ReaderList, ref ReaderCount) == 0)
                    {
                        // Share mode 1 is exclusive and protocol 2 is T=1.
                        if (SCardConnect(ReaderContext, ReaderList, 0x01, 0x02, ref CardHandle, ref ActiveProtocol) == 0)
                        {
                            SendPci.dwProtocol = RecvPci.dwProtocol = ActiveProtocol;
                            SendPci.cbPciLength = RecvPci.cbPciLength = 0x08;
                            if (SCardTransmit(CardHandle, ref SendPci, SendBuffer, SendBuffer.Length, ref RecvPci, ref result[0], ref resultLength) == 0
                                && resultLength == 2 && result[0] == 0x90 && result[1] == 0x00)
                            {
                                // Accepted only when exactly 18 bytes arrive ending in 90 00; the
                                // data is decoded with the system default code page.
                                if (SCardTransmit(CardHandle, ref SendPci, ReadBuffer, ReadBuffer.Length, ref RecvPci, ref CardNumber[0], ref CardNumberLength) == 0
                                    && CardNumberLength == 0x12 && CardNumber[16] == 0x90 && CardNumber[17] == 0x00)
                                    number = "卡号是:" + Encoding.Default.GetString(CardNumber, 0, 16);
                            }
                            // Disposition 0 leaves the card as it is.
                            SCardDisconnect(CardHandle, 0);
                        }
                    }
                }
                SCardReleaseContext(ReaderContext);
            }
            catch (Exception tt)
            {
                // The message is returned in place of a number, so callers see it as ordinary
                // text.
                number =tt.Message;
            }
            return number;
        }
        #endregion
    }
}
