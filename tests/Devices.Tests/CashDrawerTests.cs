/*
 * Sends a drawer kick to two printers whose names get a fresh suffix on each run, then reads back
 * each printer's .prn file and the job journal from the spool folder under the base directory.
 */
using System;
using System.IO;
using Xunit;

namespace Devices.Tests
{
    public class CashDrawerTests
    {
        private static byte[] Spooled(string printerName)
        {
            return File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "spool", printerName + ".prn"));
        }

        [Fact]
        public void DrawerKickGoesToTheNamedPrinterAsEscPOrAsBellForStar()
        {
            string epson = "EPSON TM-T20 " + Guid.NewGuid().ToString("N"), star = "Star TSP100 " + Guid.NewGuid().ToString("N");

            CashDrawerHelper.OpenCashDrawer(epson);
            CashDrawerHelper.OpenCashDrawer(star);

            // The bytes depend on the printer name: the EPSON name gets five bytes and the Star
            // name three. The journal's bytes=5 matches the EPSON job.
            Assert.Equal(new byte[] { 27, 112, 48, 55, 121 }, Spooled(epson));
            Assert.Equal(new byte[] { 7, 13, 10 }, Spooled(star));
            Assert.Contains("job printer=" + epson + " document=DorneRo datatype=RAW bytes=5", File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "spool", "winspool.journal")));
        }
    }
}
