/*
 * Builds a fixed eight-byte frame with no amount; bytes 8 to 17 stay zero, and the checksum over
 * bytes 1 to 6 comes to 0x7B.
 */
using System;

namespace QUABERIX.Ingenico4.Requests
{
    public class CloseTotals : BaseRequest
    {
        public CloseTotals()
        {
            ByteRequest[0] = STX;
            ByteRequest[1] = 0xFC;
            ByteRequest[2] = Convert.ToByte("56", 16);
            ByteRequest[3] = 0xDC;
            ByteRequest[4] = 0x01;
            ByteRequest[5] = Convert.ToByte("0f", 16);
            ByteRequest[6] = ETX;
            ByteRequest[7] = CalculateLRC(ByteRequest);
        }
    }
}
