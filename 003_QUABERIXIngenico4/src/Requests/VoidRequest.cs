/*
 * Builds the 18-byte frame with type indicator 0x02, which carries six invoice characters under DF
 * FF 29, the tag the response parser maps to InvoiceNumber. Amount is never assigned and stays 0.
 */
using System;
using System.Linq;

namespace QUABERIX.Ingenico4.Requests
{
    public class VoidRequest : BaseRequest
    {
        public string invoice { set; get; }
        public byte[] byteAmount = new byte[6];
        public byte typeIndicator = 0x02;
        public VoidRequest(string invoice) // Amount is the invoice number
        {
            FC = 0xFC;
            Length = 0x0D;
            DC = 0xDC;
            DCL = 0x01;
            this.invoice = invoice;
            byteAmount = GetAmountBytes(invoice);
            ByteRequest[0] = STX;
            ByteRequest[1] = FC;
            ByteRequest[2] = Length;
            ByteRequest[3] = DC;
            ByteRequest[4] = DCL;
            ByteRequest[5] = typeIndicator;
            ByteRequest[6] = 0xDF;
            ByteRequest[7] = 0xFF;
            ByteRequest[8] = 0x29;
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
        /// <summary>
        /// Overloads the base method for text. Grouping by x / 1 puts each character in its own
        /// group, and the first six become their character codes, so "000123" gives 30 30 30 31 32
        /// 33. Fewer than six characters make strAmount[i] throw ArgumentOutOfRangeException; extra
        /// ones are ignored.
        /// </summary>
        public byte[] GetAmountBytes(string bAmount)
        {
            byte[] tBytes = new byte[6];
            String hAmount = bAmount;
            System.Collections.Generic.List<String> strAmount = Enumerable.Range(0, hAmount.Length).GroupBy(x => x / 1).Select(x => new String(x.Select(y => hAmount[y]).ToArray())).ToList();
            for (int i = 0; i <= 5; i++)
                tBytes[i] = (byte)Convert.ToChar(strAmount[i]);
            return tBytes;
        }
    }
}
