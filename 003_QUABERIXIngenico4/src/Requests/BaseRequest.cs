/*
 * Base for request frames: it supplies an 18-byte ByteRequest buffer, frame constants, an XOR
 * checksum and BCD amount packing, which derived constructors use to fill the buffer, with the
 * checksum written last.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QUABERIX.Ingenico4.Requests
{
    public class BaseRequest
    {
        public byte[] ByteRequest { get; set; }
        public byte STX { get; set; }
        public byte FC { get; set; }
        public byte Length { get; set; }
        public byte DC { get; set; }
        public byte DCL { get; set; }
        public double Amount { get; set; }
        public byte ETX { get; set; }
        public byte LRC { get; set; }
        public BaseRequest()
        {
            ByteRequest = new byte[18];
            STX = 0x02;
            FC = 0x00;
            Length = 0x00;
            DC = 0x00;
            DCL = 0x00;
            ETX = 0x03;
            LRC = 0x00;
        }
        /// <summary>
        /// XORs each byte from index 1 on, skipping STX at index 0; a final byte that is still zero
        /// leaves the result unchanged.
        /// </summary>
        public byte CalculateLRC(byte[] _request)
        {
            byte lrc = 0x00;
            for (int i = 1; i < _request.Length; i++)
                lrc ^= _request[i];
            return lrc;
        }

        public string ToJSON()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// 12.5 formats as "12.50", drops its decimal separator to give "1250", and is padded to
        /// "000000001250". Each digit pair then parses as hex, giving 00 00 00 00 12 50. More than
        /// twelve digits makes the padding count negative, and the String constructor throws.
        /// </summary>
        public byte[] GetAmountBytes(double bAmount)
        {
            byte[] tBytes = new byte[6];
            String hAmount = new String('0', 12 - bAmount.ToString("0.00").Replace(".", "").Replace(",", "").Length) + bAmount.ToString("0.00").Replace(".", "").Replace(",", "");
            List<String> strAmount = Enumerable.Range(0, hAmount.Length).GroupBy(x => x / 2).Select(x => new String(x.Select(y => hAmount[y]).ToArray())).ToList();
            for (int i = 0; i <= 5; i++)
                tBytes[i] = Convert.ToByte(strAmount[i], 16);
            return tBytes;
        }

    }
}
