/*
 * Checks the terminal protocol in both directions. A sale request must build a byte frame with the
 * amount in BCD and a trailing check byte. A reply assembled tag by tag must parse into a response
 * whose amount and status are then printed into a voucher.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using QUABERIX.Ingenico4;
using QUABERIX.Ingenico4.Requests;
using Xunit;

namespace Library.Tests
{
    public class IngenicoTests
    {
        [Fact]
        public void SaleFrameCarriesTheAmountInBcdAndEndsWithTheLrc()
        {
            // The amount 12.34 becomes the digits 1234, packed two per byte and right-aligned in a
            // six-byte field: 00 00 00 00 12 34.
            byte[] frame = new SaleRequest(12.34).ByteRequest;

            Assert.Equal(new byte[] { 0x02, 0xFC, 0x0D, 0xDC, 0x01, 0x0A, 0xDF, 0xFF, 0x20, 0x06, 0, 0, 0, 0, 0x12, 0x34, 0x03 }, frame.Take(17));
            // The check byte is the XOR of every byte after the first, up to and including byte
            // 16, so the leading byte is left out and the closing one is counted.
            Assert.Equal(frame.Skip(1).Take(16).Aggregate((byte)0, (lrc, b) => (byte)(lrc ^ b)), frame[17]);
        }

        [Fact]
        public void TerminalReplyBecomesAResponseAndAVoucher()
        {
            var reply = new List<string> { "02", "FE", "40" };
            // Each tag is written as the tag, one length byte, then the value bytes; the length is
            // the count of value bytes in two hex digits, so "241213" gives 03.
            void Tag(string tag, string hexValue) { reply.Add(tag); reply.Add((hexValue.Length / 2).ToString("X2")); reply.AddRange(Pairs(hexValue)); }
            string Ascii(string text) => string.Concat(Encoding.ASCII.GetBytes(text).Select(b => b.ToString("X2")));
            Tag("9A", "241213");
            Tag("9F21", "153045");
            Tag("42", "411111");
            Tag("DF5A", Ascii("411111XXXXXX1234"));
            Tag("9F02", "000000001234");
            Tag("DFFF2D", Ascii("A1B2C3"));
            Tag("DFFF29", Ascii("000042"));
            Tag("CE", "00000000");

            var response = Utilities.SerializeHexResponse(reply);
            // GetUninitializedObject skips every constructor, so GenerateVoucher runs on a Client
            // whose fields all hold their default values.
            var client = (Client)FormatterServices.GetUninitializedObject(typeof(Client));
            string voucher = client.GenerateVoucher(response, nameof(SaleRequest), "COLMADO LA ESQUINA", "SANTO DOMINGO");

            Assert.Equal("12.34", response.Amount);
            Assert.Equal("Success", response.TerminalResponse);
            Assert.Contains("FECHA : 24-12-13 15:30:45", voucher);
            Assert.Contains("[SALE]", voucher);
            Assert.Contains("NO. TARJETA : 411111XXXXXX1234", voucher);
            Assert.Contains("AUTORIZACION : A1B2C3", voucher);
            Assert.Contains("NO TRANSACCION : 000042", voucher);
        }

        private static IEnumerable<string> Pairs(string hex)
        {
            for (int i = 0; i < hex.Length; i += 2)
                yield return hex.Substring(i, 2);
        }
    }
}
