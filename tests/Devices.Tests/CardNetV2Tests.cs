/*
 * Runs CardNetV2 against a terminal on local ports and checks three outputs of each call: the text
 * appended to the journal at ECRti.Framework.Core.JournalPath, the voucher text, and
 * Respuesta_CardNET.txt beside the log file. Terminal builds a fresh instance with its own
 * temporary log folder and fails at once if the client did not connect. Each Journal is opened
 * just before the call under test, so only that call's lines are searched.
 */
using System;
using System.IO;
using Entities;
using Xunit;

namespace Devices.Tests
{
    public class CardNetV2Tests
    {
        private static CardNetV2 Terminal()
        {
            string logPath = Path.Combine(Path.GetTempPath(), "cardnet-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(logPath);
            var cardNet = new CardNetV2(new CardNetSettingsV2 { LocalHost = "127.0.0.1", LocalPort = 4500, RemoteHost = "127.0.0.1", RemotePort = 4501, Timeout = 30000, LogPath = logPath });
            Assert.True(cardNet.clientConnected, cardNet.ErrorMessage);
            cardNet.merchantName = "COMERCIO DE PRUEBA";
            cardNet.merchantDescription = "SANTO DOMINGO";
            return cardNet;
        }

        [Fact]
        public void SaleIsSentInCentsAndTheApprovalFillsVoucherAndResponseFile()
        {
            var cardNet = Terminal();
            var journal = new Journal(ECRti.Framework.Core.JournalPath);

            // Amounts go out in cents: 125.50 becomes 12550, 19.14 becomes 1914, and 0 stays 0.
            Assert.True(cardNet.Sale(125.50m, 19.14m, 0m, 4711), cardNet.ErrorMessage);

            Assert.Contains("SALE status=Successful amount=12550 tax=1914 other=0 order=4711", journal.Written());
            string authorization = cardNet.cardNetResponse.Transaction.AuthorizationNumber;
            Assert.Matches("^[0-9]{6}$", authorization);
            Assert.Contains("Autorización: " + authorization, cardNet.voucher);
            // The subtotal is the amount less the tax: 125.50 - 19.14 = 106.36.
            Assert.Contains(AlignedTotal("Subtotal", "106.36"), cardNet.voucher);
            string response = File.ReadAllText(Path.Combine(Path.GetDirectoryName(cardNet.logFile), "Respuesta_CardNET.txt"));
            Assert.Contains("<AuthorizationNumber>" + authorization + "</AuthorizationNumber>", response);
            Assert.Contains("<ReferenceNumber>" + cardNet.cardNetResponse.Transaction.Reference + "</ReferenceNumber>", response);
        }

        [Fact]
        public void ClosureTotalsTheBatchPerHostAndPrintsTheClosureVoucher()
        {
            var cardNet = Terminal();
            // The first closure empties the batch of sales from earlier runs, so the second one
            // counts only the two sales below: 2 purchases and 100 + 50 = 150.
            Assert.True(cardNet.Closure(), cardNet.ErrorMessage);
            Assert.True(cardNet.Sale(100m, 15.25m, 0m, 1));
            Assert.True(cardNet.Sale(50m, 7.63m, 0m, 2));
            var journal = new Journal(ECRti.Framework.Core.JournalPath);

            Assert.True(cardNet.Closure(), cardNet.ErrorMessage);

            Assert.Contains("CLOSE status=Successful", journal.Written());
            var closure = Assert.Single(cardNet.cardNetClosure.Closures);
            Assert.Equal(2, closure.Purchases.Quantity);
            Assert.Equal(150m, closure.Purchases.Amount);
            Assert.Contains("CIERRE", cardNet.voucher);
            Assert.Contains(AlignedTotal("Total", "150.00"), cardNet.voucher);
            string response = File.ReadAllText(Path.Combine(Path.GetDirectoryName(cardNet.logFile), "Respuesta_CardNET.txt"));
            Assert.Contains("<Host>CREDITO</Host>", response);
        }

        /// <summary>
        /// Right-aligns the amount to column 40. For example, "106.36" has 6 characters, so
        /// "Subtotal" is padded to 34.
        /// </summary>
        private static string AlignedTotal(string label, string amount) => label.PadRight(40 - amount.Length) + amount;
    }
}
