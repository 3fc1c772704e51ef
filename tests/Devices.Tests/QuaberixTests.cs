using System;
using System.Globalization;
using System.IO;
using Entities;
using Xunit;

namespace Devices.Tests
{
    public class QuaberixTests
    {
        [Fact]
        public void SaleIsApprovedAndItsFieldsReadAsTheBusinessLayerParsesThem()
        {
            string logPath = Path.Combine(Path.GetTempPath(), "quaberix-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(logPath);
            var quaberix = new Quaberix(new QuaberixIngenicoSettings { HostName = "127.0.0.1", HostName2 = "127.0.0.1", Auth1 = "usuario", Auth2 = "clave", MerchantID = "100200300", TerminalID = "T0001", Timeout = 60, LogPath = logPath }, null);
            Assert.True(quaberix.LogOn());

            Assert.True(quaberix.Sale(236.00m, 36.00m, "F-000123"), quaberix.ResponseMessage);

            string journal = File.ReadAllText(Path.Combine(logPath, "Logs", "QUABERIX.MCM.journal"));
            Assert.Contains("SALE status=APROBADA iso=00", journal);
            Assert.Contains("order=F-000123 amount=236.00 itbis=36.00 auth=" + quaberix.AuthorizationNumber, journal);
            Assert.Equal(236.00m, quaberix.Amount);
            Assert.Equal("411111******1111", quaberix.CardNumber);
            Assert.Equal("CHIP", quaberix.TransactionMode);
            Assert.Equal(1, quaberix.BatchNumber);
            // ParseExact throws a FormatException unless Hour is exactly HHmmss, so these two
            // lines assert the format without an Assert call. The null provider means the current
            // culture.
            DateTime.ParseExact(quaberix.Hour, "HHmmss", null);
            // The invariant culture keeps "/" a literal slash here instead of the current
            // culture's date separator.
            DateTime.ParseExact(quaberix.Date, "yy/MM/dd", CultureInfo.InvariantCulture);
            Assert.Contains("<AuthorizationNumber>" + quaberix.AuthorizationNumber + "</AuthorizationNumber>", File.ReadAllText(Path.Combine(logPath, "Respuesta_Quaberix.txt")));
        }
    }
}
