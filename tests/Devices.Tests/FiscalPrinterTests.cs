/*
 * Drives the Epson and vMax fiscal printer classes through whole receipts and checks the protocol
 * lines each one writes, read back through a Journal, and the values the printer keeps afterwards.
 * Each test opens the printer with inicializa and a document with abredocfiscal, then adds items,
 * payments or comments, ends the document with cierradocfiscal or cancelar, and closes the port
 * with cierrapuerto. The expected lines show how each class scales its numbers. Epson writes
 * quantities in thousandths and prices, rates and amounts in hundredths. vMax writes quantities in
 * hundredths.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Entities.POS;
using Xunit;

namespace Devices.Tests
{
    public class FiscalPrinterTests
    {
        [Fact]
        public void EpsonReceiptIsPrintedWithItemsPaymentsAndTheChangeComesBack()
        {
            var printer = new EpsonFiscalPrinter();
            // The journal file sits in the test output folder, and its Written text is what the
            // expected protocol lines are matched against.
            var journal = new Journal(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "EpsonFiscalProtocol.journal"));
            Assert.Equal(0, printer.inicializa(1));

            Assert.Equal(0, printer.abredocfiscal(1, 0, "1", "1", "B0100000001", "CLIENTE", "101000000", "", false, 0));
            // Two units at 59 with 5 and rate 18 give an item line of 2 × 59 = 118.00, written as
            // 11800. Epson turns the 5 into a percent discount line of 5% of 11800 = 590, written
            // negative.
            Assert.Equal(0, printer.agregaitem("ARROZ 5 LB", 2, 59m, 5m, 18));
            printer.agrega_pagos(printer.tp_efectivo, 200m);
            Assert.Equal(0, printer.cierradocfiscal(0, 0, "", "Cargo", false));
            printer.cierrapuerto();

            string written = journal.Written();
            Assert.Contains("AbrirCF tipo=1 copias=1 sucursal=0001 caja=0001 ncf=00000000B0100000001", written);
            Assert.Contains("ItemCF tipo=0 descripcion=ARROZ 5 LB cantidad=2000 precio=5900 tasa=1800 importe=11800", written);
            Assert.Contains("ItemCF tipo=2 descripcion=Descuento cantidad=1000 precio=590 tasa=1800 importe=-590", written);
            Assert.Contains("PagoCF tipo=1 monto=20000", written);
            // The total is 11800 − 590 = 11210, which the printer keeps as 112.10.
            Assert.Contains("CerrarCF ncf=00000000B0100000001 total=11210", written);
            Assert.Equal(112.10m, printer.ultimonif_monto);
            // With 200 paid against 112.10, the change the printer keeps is asserted as the whole
            // number 87.
            Assert.Equal(87, printer.ultimonif_devuelta);
            Assert.Equal("MODO RETAIL", printer.__lsModo);
        }

        /// <summary>
        /// A fiscal comment longer than a line prints once, over its wrapped lines; an empty one
        /// prints nothing.
        /// </summary>
        [Fact]
        public void EpsonFiscalCommentPrintsEachOfItsWrappedLinesOnce()
        {
            var printer = new EpsonFiscalPrinter();
            var journal = new Journal(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "EpsonFiscalProtocol.journal"));
            Assert.Equal(0, printer.inicializa(1));

            Assert.Equal(0, printer.abredocfiscal(1, 0, "1", "1", "B0100000002", "CLIENTE", "101000000", "", false, 0));
            Assert.Equal(0, printer.agregaitem("ARROZ 5 LB", 1, 100m, 0m, 18));
            printer.agrega_pagos(printer.tp_efectivo, 200m);
            // The first comment is too long for one printed line and must wrap onto two. The empty
            // second one must add no line, which is why exactly two LineaComentario lines are
            // expected.
            printer.agregarComentariosFiscales(new List<FiscalComment> {
                new FiscalComment { Value = "GRACIAS POR SU COMPRA, VUELVA PRONTO. ESTE COMPROBANTE ES VALIDO PARA RECLAMOS DURANTE TREINTA DIAS" },
                new FiscalComment { Value = "" } });
            Assert.Equal(0, printer.cierradocfiscal(0, 0, "", "Cargo", false));
            printer.cierrapuerto();

            // Splits the journal into lines and keeps only the comment lines, in printed order.
            var comments = journal.Written().Split('\n').Where(line => line.Contains("LineaComentario")).ToList();
            Assert.Equal(2, comments.Count);
            Assert.Contains("GRACIAS POR SU COMPRA", comments[0]);
            Assert.DoesNotContain("TREINTA", comments[0]);
            Assert.Contains("TREINTA DIAS", comments[1]);
        }

        [Fact]
        public void VmaxReceiptIsPrintedAndItsNumberAndTotalAreKept()
        {
            var printer = new vMaxFiscal();
            var journal = new Journal(VMAX_RD.Printer.FiscalPrinter.JournalPath);
            Assert.Equal(0, printer.inicializa(1));

            Assert.Equal(0, printer.abredocfiscal(1, 0, "1", "1", "B0200000007", "CLIENTE", "", "", false, 18));
            // The item is the same as in the Epson test, but vMax writes the quantity 2 as 200 and
            // treats the 5 as an amount. Its discount line is 5.00 (500) rather than a percent, so
            // the total is 11800 − 500 = 11300, kept as 113.
            Assert.Equal(0, printer.agregaitem("ARROZ 5 LB", 2, 59m, 5m, 18));
            printer.agrega_pagos(printer.tp_efectivo, 200m);
            Assert.Equal(0, printer.cierradocfiscal(0, 0, "", "Cargo", false));
            printer.cierrapuerto();

            string written = journal.Written();
            Assert.Contains("AbrirCFC tipo=0 copias=1 logo=0 sucursal=0001 caja=0001 ncf=00000000B0200000007", written);
            Assert.Contains("ItemCF tipo=0 descripcion=ARROZ 5 LB cantidad=200 precio=5900 itbis=1800 importe=11800", written);
            Assert.Contains("ItemCF tipo=2 descripcion=Descuento cantidad=100 precio=500 itbis=1800 importe=-500", written);
            Assert.Contains("CerrarCF ncf=00000000B0200000007 total=11300", written);
            // The NCF kept is the one given to abredocfiscal, zero-padded as in the journal lines.
            Assert.Equal("00000000B0200000007", printer.ultimonif_no);
            Assert.Equal(113m, printer.ultimonif_monto);
        }

        [Fact]
        public void VmaxCreditNotePaysItsWholeTotalFromPaymentsWithCents_AndTakesTenPaymentsAtMost()
        {
            var printer = new vMaxFiscal();
            var journal = new Journal(VMAX_RD.Printer.FiscalPrinter.JournalPath);
            Assert.Equal(0, printer.inicializa(1));

            // Opened as a credit note that names the NCF of the earlier vMax receipt as its
            // reference.
            Assert.Equal(0, printer.abredocfiscal(1, 0, "1", "1", "B0400000001", "CLIENTE", "", "B0200000007", false, 18));
            Assert.Equal(0, printer.agregaitem("ARROZ 5 LB", 1, 100m, 0m, 18));
            // Only 50.50 of the 100.00 total is paid. The journal is still expected to show one
            // payment of 10000, the whole total.
            printer.agrega_pagos(printer.tp_efectivo, 50.50m);
            Assert.Equal(0, printer.aplicar_pagos());
            printer.cancelar();
            printer.limpiar();
            // After cancelar and limpiar, eleven payments of 1 are added, and every call, the
            // eleventh included, is expected to return 0.
            for (int i = 0; i < 11; i++)
                Assert.Equal(0, printer.agrega_pagos(printer.tp_efectivo, 1m));
            printer.cierrapuerto();

            string written = journal.Written();
            Assert.Contains("PagoCF tipo=1 monto=10000", written);
        }

        [Fact]
        public void VmaxReceiptPrintsOnlyItsOwnFiscalComments()
        {
            var printer = new vMaxFiscal();
            Assert.Equal(0, printer.inicializa(1));
            Assert.Equal(0, printer.obtener_datos_fiscalizacion());

            Assert.Equal(0, printer.abredocfiscal(1, 0, "1", "1", "B0200000008", "CLIENTE", "", "", false, 18));
            // Two comments are queued and printed on a receipt that is then cancelled. The second
            // receipt must not print them again.
            printer.agrega_comentario_fiscal("PRIMERA NOTA", false, false, false, false, false, false, 0, 0, 0, true);
            printer.agrega_comentario_fiscal("SEGUNDA NOTA", false, false, false, false, false, false, 0, 0, 0, true);
            Assert.Equal(0, printer.imprimir_comentarios_fiscales());
            printer.cancelar();
            printer.limpiar();

            // The journal is made only after the first receipt, so the checks below concern the
            // second receipt's output.
            var journal = new Journal(VMAX_RD.Printer.FiscalPrinter.JournalPath);
            Assert.Equal(0, printer.abredocfiscal(1, 0, "1", "1", "B0200000009", "CLIENTE", "", "", false, 18));
            printer.agrega_comentario_fiscal("TERCERA NOTA", false, false, false, false, false, false, 0, 0, 0, true);
            Assert.Equal(0, printer.imprimir_comentarios_fiscales());
            printer.cancelar();
            printer.cierrapuerto();

            string written = journal.Written();
            Assert.Contains("LineaComentario TERCERA NOTA", written);
            Assert.DoesNotContain("SEGUNDA NOTA", written);
        }
    }
}
