/*
 * Builds the 18-byte amount frame with type indicator 0x0A, sharing every other byte position with
 * RefundRequest.
 */
namespace QUABERIX.Ingenico4.Requests
{
    public class SaleRequest : BaseRequest
    {
        public byte[] byteAmount = new byte[6];
        public byte typeIndicator = 0x0A;
        public SaleRequest(double sAmount)
        {
            FC = 0xFC;
            // 0x0D equals the count of the 13 bytes at indexes 3 through 15.
            Length = 0x0D;
            DC = 0xDC;
            DCL = 0x01;
            // Client.Send later pads the response's amount text from this value.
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
            // Computed while byte 17 is still zero, so it covers bytes 1 to 16.
            ByteRequest[17] = CalculateLRC(ByteRequest);
        }
    }
}
