/*
 * Feeds a terminal reply, written as a list of two-digit hex strings, through
 * Utilities.SerializeHexResponse and checks that the overall status and the first tax amount come
 * out as hex text.
 */
using System.Collections.Generic;
using QUABERIX.Ingenico4;
using Xunit;

namespace Library.Tests
{
    public class IngenicoReplyTests
    {
        [Fact]
        public void ReplyCarryingTheTaxAmountTag_IsReadIntoTheResponse()
        {
            var reply = new List<string> { "02", "FC", "0D", "DF", "FF", "02", "01", "00", "DF", "FF", "22", "06", "00", "00", "00", "00", "01", "80" };

            var response = Utilities.SerializeHexResponse(reply);

            Assert.Equal("00", response.TransactionOverallStatus);
            Assert.Equal("000000000180", response.Tax1Amount);
        }
    }
}
