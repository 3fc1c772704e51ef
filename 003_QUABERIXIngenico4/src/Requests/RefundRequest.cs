/*
 * Builds the 18-byte amount frame, matching SaleRequest byte for byte except for type indicator
 * 0x0B. Bytes 3–5 hold 0xDC, 0x01 and the indicator. Bytes 6–9 hold DF FF 20, the tag the response
 * parser maps to BaseAmount, followed by 0x06. Bytes 10–15 carry the BCD amount, then come ETX and
 * the checksum.
 */
namespace QUABERIX.Ingenico4.Requests
{
    public class RefundRequest : BaseRequest
    {
        public byte[] byteAmount = new byte[6];
        public byte typeIndicator = 0x0B;
        public RefundRequest(double sAmount)
        {
            FC = 0xFC;
            Length = 0x0D;
            DC = 0xDC;
            DCL = 0x01;
            Amount = sAmount;
            byteAmount = GetAmountBytes(sAmount);
            ByteRequest[0] = STX;
            ByteRequest[1] = FC;
            ByteRequest[2] = Length;
            ByteRequest[3] = DC;
            ByteRequest[4] = DCL;
            ByteRequest[5] = typeIndicator;
            ByteRequest[6] = 0xDF;
            ByteRequest[7] = 0xFF;
            ByteRequest[8] = 0x20;
            ByteRequest[9] = 0x06;
            ByteRequest[10] = byteAmount[0];
            ByteRequest[11] = byteAmount[1];
            ByteRequest[12] = byteAmount[2];
            ByteRequest[13] = byteAmount[3];
            ByteRequest[14] = byteAmount[4];
            ByteRequest[15] = byteAmount[5];
            ByteRequest[16] = ETX;
            ByteRequest[17] = CalculateLRC(ByteRequest);
        }
    }
}
