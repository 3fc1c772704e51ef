/*
 * Drives sale-screen jobs: scanning, holding and recalling a sale, loading a quotation, closing a
 * shift, weight barcodes, combos and the cash drawer. It checks the result on
 * AppRepository.invoiceHeaderTemporary, in inv_factura_temporal or in a printer journal. Each test
 * runs a PosFormDemo with a callback, often a switch on the form on top whose when clauses and
 * captured flags or step counters make each action happen once and in order. Where a callback
 * waits before ending, the wait is timed from a DateTime recorded when the awaited change is seen.
 * Seeded rows use T codes and are removed in finally blocks.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using BusinessLayer.Repositories.POS;
using CustomLibrary.Controls.Dialogs;
using DorneRo.Forms;
using Entities;
using Entities.POS;
using Xunit;

namespace DorneRo.Tests
{
    /// <summary>
    /// Jobs of the sale screen, each driven on the screen itself after the seeded user's login.
    /// </summary>
    public class SaleScreenJobsTests
    {
        /// <summary>
        /// Types a code in the search box and presses Enter there.
        /// </summary>
        private static void Scan(PosFormDemo sale, string code)
        {
            var searchBox = Ui.Find<TextBox>(sale, "searchTxt");
            searchBox.Text = code;
            Ui.Key(searchBox, Keys.Enter);
        }

        /// <summary>Selects the sale's first line and opens the quantity editor on it (F3).</summary>
        private static void EditFirstLineQuantity(PosFormDemo sale)
        {
            var grid = Ui.Find<DataGridView>(sale, "dgvProducts");
            // The first visible cell is chosen because DataGridView refuses an invisible cell as
            // CurrentCell; F3 then goes to the search box, not the grid.
            grid.CurrentCell = grid.Rows[0].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            Ui.Key(Ui.Find<TextBox>(sale, "searchTxt"), Keys.F3);
        }

        /// <summary>Types a quantity in the open quantity editor and presses Enter.</summary>
        private static void TypeQuantity(PosFormDemo sale, string value)
        {
            var quantity = Ui.Find<TextBox>(sale, "txtQuantity");
            quantity.Text = value;
            Ui.Key(quantity, Keys.Return);
        }

        /// <summary>The record numbers of the sale's lines on screen and in inv_factura_temporal.</summary>
        private static string[] RecordNumbers() => new[]
        {
            string.Join(",", AppRepository.invoiceHeaderTemporary.Details.Select(d => (int)d.RecordNumber)),
            (string)Session.Sql("SELECT COALESCE(string_agg(item_registro::int::text, ',' ORDER BY item_registro), '') FROM inv_factura_temporal")
        };

        [Fact]
        public void AnUnknownCodeIsAnsweredWithProductNotFound()
        {
            Session.LogIn();
            // seen is null before the scan, empty while a message is awaited, and the message text
            // after.
            string seen = null;
            Ui.Run(new PosFormDemo(), top =>
            {
                if (top is PosFormDemo sale && seen == null) { seen = ""; Scan(sale, "99999"); }
                else if (top is MessageDialogV1 || top is MessageDialogV2) { seen = Ui.LastSeen; Ui.Click(top, "btnOk"); }
                // The callback ends only with the sale back on top after a message has filled
                // seen.
                return top is PosFormDemo && seen != "";
            });

            // The text must start with the V1 dialog's name, so an answer from the V2 dialog
            // fails; the unknown code appears in brackets.
            Assert.StartsWith("MessageDialogV1", seen);
            Assert.Contains("[99999]", seen);
        }

        [Fact]
        public void AHeldSaleComesBackWithEachLineOnce()
        {
            // Temporary lines are cleared before login so the count starts from this sale's single
            // line.
            Session.Sql("DELETE FROM inv_factura_temporal");
            Session.LogIn();
            bool scanned = false, held = false, recalled = false;
            DateTime recalledAt = DateTime.MaxValue;
            try
            {
                Ui.Run(new PosFormDemo(), top =>
                {
                    // lines is read on each call; the hold and recall cases depend on it being 1
                    // and 0.
                    var lines = AppRepository.invoiceHeaderTemporary.Details.Count;
                    switch (top)
                    {
                        // Any yes/no question along the way is answered Yes.
                        case YesNoDialogV1 question: Ui.Click(question, "btnYes"); break;
                        // The held-sales list is accepted only once its grid has a row, and the
                        // time is kept for the two-second wait before ending.
                        case InvoicesOnHoldForm list when Ui.Find<DataGridView>(list, "invoicesGrid").Rows.Count > 0:
                            Ui.Click(list, "acceptBtn"); recalled = true; recalledAt = DateTime.Now; break;
                        // The sale screen scans once, holds once the line is in, opens the held
                        // list once the sale is emptied, and after the recall ends two seconds
                        // later.
                        case PosFormDemo sale when !scanned: scanned = true; Scan(sale, "7460000000011"); break;
                        case PosFormDemo sale when !held && lines == 1: held = true; Ui.Click(sale, "btnPutOnHold"); break;
                        case PosFormDemo sale when !recalled && lines == 0: Ui.Click(sale, "btnActivateOnHold"); break;
                        case PosFormDemo _: return DateTime.Now > recalledAt.AddSeconds(2);
                    }
                    return false;
                });

                Assert.True(recalled, Ui.LastSeen);
                Assert.Equal(1, AppRepository.invoiceHeaderTemporary.Details.Count);
                Assert.Equal(225m, AppRepository.invoiceHeaderTemporary.Amount);
                var numbers = RecordNumbers();
                // A single record numbered 1 on screen and in the table shows the recalled line
                // was loaded once.
                Assert.Equal("1", numbers[0]);
                Assert.Equal(numbers[0], numbers[1]);
            }
            finally
            {
                // Cleanup removes every E-transaction header and item and all temporary lines, not
                // just this test's.
                Session.Sql("DELETE FROM inv_mov_itemx WHERE mov_transaccion = 'E'; DELETE FROM inv_mov_headx WHERE mov_transaccion = 'E'; DELETE FROM inv_factura_temporal");
            }
        }

        /// <summary>
        /// The cost centre filter opens on the session's cost centre, a click on the quotation's
        /// card brings it into the sale, each line once, and the sale carries the currency that
        /// finishing it reads.
        /// </summary>
        [Fact]
        public void AQuotationFoundByItsCostCentreIsLoadedIntoTheSaleByAClickOnItsCard()
        {
            // Temporary lines are cleared so the record numbers start from the quotation's.
            Session.Sql("DELETE FROM inv_factura_temporal");
            Session.LogIn();
            string company = AppRepository.company.CompanyCatalogCode, costCenter = AppRepository.costCenter.CostCenterCode;
            // Seeds quotation T900000001 of transaction 3 for the session's cost centre and
            // seller, with two items: one of 1001 at 225 and ten of 2001 at 25, whose 225 + 250
            // make the header's 475.
            Session.Sql("INSERT INTO inv_mov_headx (cia_codigo, mov_transaccion, mov_codigo, mov_fecha, numcen, vend_codigo, mov_crecon, mov_ncftp, mov_estado, mov_status, mov_monto) " +
                        $"VALUES ('{company}', '3', 'T900000001', CURRENT_DATE, '{costCenter}', '{AppRepository.user.SellerCode}', '2', '2', 'A', '', 475); " +
                        "INSERT INTO inv_mov_itemx (cia_codigo, mov_transaccion, mov_codigo, numcen, item_serial, prod_referencia, item_cantidad, item_precio, item_precio2, item_itbisp, item_fecha) " +
                        $"VALUES ('{company}', '3', 'T900000001', '{costCenter}', 1, '1001', 1, 190.678, 225, 18, CURRENT_DATE), ('{company}', '3', 'T900000001', '{costCenter}', 2, '2001', 10, 25, 25, 0, CURRENT_DATE)");
            // shown holds the cost centre the filter opened on; null makes the callback cancel the
            // search and end on the next sale call.
            string shown = null;
            bool opened = false, searched = false;
            DateTime loadedAt = DateTime.MaxValue;
            try
            {
                Ui.Run(new PosFormDemo(), top =>
                {
                    switch (top)
                    {
                        // The first sale call opens the quotation search. Later sale calls end at
                        // once if no cost centre was shown, otherwise two seconds after the card
                        // was clicked.
                        case PosFormDemo sale when !opened: opened = true; Ui.Click(sale, "quotationBtn"); break;
                        case PosFormDemo _: return shown == null || DateTime.Now > loadedAt.AddSeconds(2);
                        case QuotationSearchForm search when !searched:
                            var combo = Ui.Find<ComboBox>(search, "cbCostCenter");
                            // The filter is read only once its combo has items.
                            if (combo.Items.Count == 0) break;
                            shown = (combo.SelectedItem as CostCenter)?.CostCenterCode;
                            searched = true;
                            Ui.Click(search, shown == null ? "btnCancel" : "btnSearch");
                            break;
                        case QuotationSearchForm search:
                            // The first order card in the thumbnails panel is clicked through
                            // Control's protected OnClick, reached by reflection.
                            var card = Ui.Find<FlowLayoutPanel>(search, "thumbnailsFlowLayoutPanel").Controls.OfType<DorneRo.UserControls.OrderCard>().FirstOrDefault();
                            // With no card in the panel yet, break leaves the click to a later
                            // call.
                            if (card == null) break;
                            loadedAt = DateTime.Now;
                            typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(card, new object[] { EventArgs.Empty });
                            break;
                    }
                    return false;
                });

                Assert.Equal(costCenter, shown);
                var sale = AppRepository.invoiceHeaderTemporary;
                // A quotation sequence above zero shows the sale was tied to the quotation.
                Assert.True(sale.QuotationSequence > 0, Ui.LastSeen);
                Assert.Equal(2, sale.Details.Count);
                Assert.Equal(475m, sale.Amount);
                Assert.Equal(AppRepository.functionalCurrency.CurrencyId, sale.Currency?.CurrencyId);
                var numbers = RecordNumbers();
                // Records 1 and 2 on screen and in the table show each quotation item came in
                // once.
                Assert.Equal("1,2", numbers[0]);
                Assert.Equal(numbers[0], numbers[1]);
            }
            finally
            {
                Session.Sql("DELETE FROM inv_mov_itemx WHERE mov_codigo = 'T900000001'; DELETE FROM inv_mov_headx WHERE mov_codigo = 'T900000001'; DELETE FROM inv_factura_temporal");
            }
        }

        /// <summary>
        /// Finishing a sale updates the balances of the documents it was paid with and the card
        /// vouchers it carries; a cash sale has neither, so nothing is run for them and nothing is
        /// logged.
        /// </summary>
        [Fact]
        public void FinishingACashSaleLogsNoErrorForDocumentsAndVouchersItDoesNotHave()
        {
            Session.LogIn();
            // logFilePath keeps the current path for restoring; folder is a random temporary name
            // that does not exist yet.
            string logFilePath = LogHelper.LogFilePath, folder = Path.Combine(Path.GetTempPath(), "dornero-log-" + Path.GetRandomFileName());
            // Logging is pointed at that folder, so the folder existing afterwards is taken as
            // something having been logged.
            LogHelper.LogFilePath = folder;
            try
            {
                // Both updates run on a pool thread and are blocked on, in the order the summary
                // gives.
                Task.Run(async () =>
                {
                    await PaymentDocumentsRepository.UpdateAllPaymentDocumentsBalance();
                    await VouchersRepository.UpdateInvoiceVouchers(AppRepository.invoiceHeaderTemporary.Vouchers);
                }).GetAwaiter().GetResult();

                Assert.False(Directory.Exists(folder));
            }
            finally
            {
                // The path is restored and any created folder removed, even when the assert fails.
                LogHelper.LogFilePath = logFilePath;
                if (Directory.Exists(folder))
                    Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// With a sale on hold the shift is not closed: the cashier is told why, and the program
        /// stays open (were it to exit, as the screen does after any other answer, the run would
        /// abort).
        /// </summary>
        [Fact]
        public void ClosingTheShiftWithAHeldSaleIsRefusedWithItsReason()
        {
            Session.LogIn();
            // The balancing date is set to today to match the CURRENT_DATE of the seeded shift; an
            // E-transaction header T900000002 of 500 is seeded with it as the sale on hold.
            AppRepository.cashboxBalancing.Date = DateTime.Today;
            // The cashier's open shift, on a cashbox of its own that leaves other tests' shifts alone.
            Session.Sql($"INSERT INTO inv_cuadres (cia_codigo, caje_codigo, caja_cod, cuad_fecha, cuad_cierre, cuad_secuencia) VALUES ('{AppRepository.company.CompanyCatalogCode}', '{AppRepository.cashier.CashierCode}', 'T90', CURRENT_DATE, 'A', 900); " +
                        "INSERT INTO inv_mov_headx (cia_codigo, mov_transaccion, mov_codigo, mov_fecha, vend_codigo, mov_monto, mov_status) " +
                        $"VALUES ('{AppRepository.company.CompanyCatalogCode}', 'E', 'T900000002', CURRENT_DATE, '{AppRepository.cashier.CashierCode}', 500, '')");
            // told gets the explaining message; asked makes Exit be clicked once.
            string told = null;
            bool asked = false;
            try
            {
                Ui.Run(new PosFormDemo(), top =>
                {
                    switch (top)
                    {
                        // Exit is clicked once; the question dialogs that follow are each answered
                        // Yes, and the small message that explains the refusal is recorded.
                        case PosFormDemo sale when !asked: asked = true; Ui.Click(sale, "btnExit"); break;
                        // With the sale back on top, the callback ends once that message was seen.
                        case PosFormDemo _: return told != null;
                        case YesNoCancelDialogV1 choice: Ui.Click(choice, "btnYes"); break;
                        case YesNoDialogV1 sure: Ui.Click(sure, "btnYes"); break;
                        case SmallMessageDialogV2 message: told = Ui.LastSeen; Ui.Click(message, "btnOk"); break;
                    }
                    return false;
                });

                Assert.Contains("facturas en espera", told);
                // The seeded shift on cashbox T90 must still read A, compared trimmed.
                Assert.Equal("A", ((string)Session.Sql("SELECT cuad_cierre FROM inv_cuadres WHERE caja_cod = 'T90'")).Trim());
            }
            finally
            {
                Session.Sql("DELETE FROM inv_mov_headx WHERE mov_codigo = 'T900000002'; DELETE FROM inv_cuadres WHERE caja_cod = 'T90'");
            }
        }

        /// <summary>
        /// The seeded weight barcode: prefix 20, product 03001, 1.250 pounds at RD$180.00.
        /// </summary>
        [Fact]
        public void AWeightBarcodeAddsTheWeighedProductForItsWeight()
        {
            Session.LogIn();
            bool scanned = false;
            string told = null;
            DateTime addedAt = DateTime.MaxValue;
            try
            {
                Ui.Run(new PosFormDemo(), top =>
                {
                    // Any message is recorded and closed, which ends the callback, since the scan
                    // should bring none.
                    if (top is MessageDialogV1 || top is MessageDialogV2) { told = Ui.LastSeen; top.Close(); }
                    else if (top is PosFormDemo sale && !scanned) { scanned = true; Scan(sale, "2003001012506"); }
                    // addedAt is set the first time a line for product 3001 appears; the callback
                    // then waits two more seconds for anything that follows the add.
                    if (addedAt == DateTime.MaxValue && AppRepository.invoiceHeaderTemporary.Details.Any(d => d.Reference.Trim() == "3001")) addedAt = DateTime.Now;
                    return told != null || DateTime.Now > addedAt.AddSeconds(2);
                });

                Assert.Null(told);
                var line = AppRepository.invoiceHeaderTemporary.Details.Single(d => d.Reference.Trim() == "3001");
                // 1.25 pounds at 180.00 is 1.25 × 180 = 225, compared after rounding to two
                // places.
                Assert.Equal((1.25m, 225m), (line.Quantity, Math.Round(line.Amount, 2)));
            }
            finally
            {
                Session.Sql("DELETE FROM inv_factura_temporal WHERE prod_referencia = '3001'");
            }
        }

        /// <summary>
        /// The seeded combo chosen with Alt+Y and a product scanned after it, then the combo's
        /// quantity changed to 2 (F3 on its line, Cambiar): the combo is built again for two, and
        /// no other line is updated after it.
        /// </summary>
        [Fact]
        public void ChangingACombosQuantityBuildsItAgainForTheNewCount()
        {
            Session.LogIn();
            // step orders the sale-screen actions: 0 choose the combo, 1 scan a product, 2 open
            // the quantity editor, 3 type 2, 4 wait for the rebuild.
            int step = 0;
            string told = null;
            DateTime builtAt = DateTime.MaxValue;
            try
            {
                Ui.Run(new PosFormDemo(), top =>
                {
                    var lines = AppRepository.invoiceHeaderTemporary.Details;
                    switch (top)
                    {
                        // Any message is recorded and closed; the test expects none.
                        case MessageDialogV1 _: case MessageDialogV2 _: told = Ui.LastSeen; top.Close(); break;
                        // The combo search opened by Alt+Y is accepted as it opens, and any yes/no
                        // question gets Yes.
                        case CustomLibrary.Controls.Forms.GenericSearchForm combos: Ui.Click(combos, "acceptBtn"); break;
                        case YesNoDialogV1 question: Ui.Click(question, "btnYes"); break;
                        case PosFormDemo sale when step == 0: step = 1; Ui.Key(Ui.Find<TextBox>(sale, "searchTxt"), Keys.Alt | Keys.Y); break;
                        // The combo arrives as two lines; the scan is sent once they are in, and
                        // the editor is opened once the third line is.
                        case PosFormDemo sale when step == 1 && lines.Count == 2: step = 2; Scan(sale, "7460000000028"); break;
                        case PosFormDemo sale when step == 2 && lines.Count == 3: step = 3; EditFirstLineQuantity(sale); break;
                        case PosFormDemo sale when step == 3 && Ui.Find<TextBox>(sale, "txtQuantity").Visible: step = 4; TypeQuantity(sale, "2"); break;
                        case PosFormDemo _ when step == 4:
                            // builtAt is set when every C01 line reads quantity 2; the callback
                            // then waits two seconds past it, or ends on a message.
                            if (builtAt == DateTime.MaxValue && lines.Where(l => l.Kit == "C01").All(l => l.Quantity == 2)) builtAt = DateTime.Now;
                            return told != null || DateTime.Now > builtAt.AddSeconds(2);
                    }
                    return false;
                });

                Assert.Null(told);
                Assert.Equal(900m, AppRepository.invoiceHeaderTemporary.Amount);
                // Two C01 lines at 2 each give 4; the scanned product 1002 stays at 1 in the
                // table.
                Assert.Equal(4m, Session.Sql("SELECT sum(item_cantidad) FROM inv_factura_temporal WHERE item_kit = 'C01'"));
                Assert.Equal(1m, Session.Sql("SELECT sum(item_cantidad) FROM inv_factura_temporal WHERE prod_referencia = '1002'"));
            }
            finally
            {
                Session.Sql("DELETE FROM inv_factura_temporal WHERE item_kit = 'C01' OR prod_referencia = '1002'");
            }
        }

        /// <summary>
        /// The drawer of the seeded cashbox on a vMax fiscal printer is drawer 1, which the printer
        /// numbers from 0; the screen goes on once it is open.
        /// </summary>
        [Fact]
        public void TheCashDrawerOnAVmaxFiscalPrinterOpensTheCashboxsDrawer()
        {
            Session.LogIn();
            // Fiscal and PrinterBrand are set on the session's cashbox before the screen opens.
            AppRepository.cashbox.Fiscal = 1;
            AppRepository.cashbox.PrinterBrand = 2;
            // The journal is read from the program's base folder. Its line count before the click
            // is kept so only lines written afterwards are searched, and a missing file counts as
            // zero.
            string journal = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "VMAX_RD.journal");
            int seen = File.Exists(journal) ? File.ReadAllLines(journal).Length : 0;
            bool opened = false;
            Ui.Run(new PosFormDemo(), top =>
            {
                // The drawer button is clicked once; the callback ends on the next call with the
                // sale on top.
                if (top is PosFormDemo sale && !opened) { opened = true; Ui.Click(sale, "btnCashDrawer"); return false; }
                return top is PosFormDemo;
            });

            Assert.Contains(File.ReadAllLines(journal).Skip(seen), line => line.EndsWith("AbrirGaveta gaveta=0"));
        }

        /// <summary>
        /// A new quantity for a combo that its products' stock does not cover needs a
        /// supervisor; when none allows it, the combo stays in the sale as it was.
        /// </summary>
        [Fact]
        public void AComboQuantityBeyondTheStockThatIsNotAllowedLeavesTheComboAsItWas()
        {
            Session.LogIn();
            // step orders the actions: 0 choose the combo, 1 open the quantity editor on its first
            // line, 2 type 99999, 3 wait after the refusal.
            int step = 0;
            DateTime refusedAt = DateTime.MaxValue;
            try
            {
                Ui.Run(new PosFormDemo(), top =>
                {
                    var lines = AppRepository.invoiceHeaderTemporary.Details;
                    switch (top)
                    {
                        case MessageDialogV1 _: case MessageDialogV2 _: top.Close(); break;
                        // The supervisor form is closed without an authorisation, which is the
                        // refusal; its time starts the two-second wait.
                        case SupervisorAuthorizationForm supervisor: refusedAt = DateTime.Now; Ui.Click(supervisor, "btnClose"); break;
                        case CustomLibrary.Controls.Forms.GenericSearchForm combos: Ui.Click(combos, "acceptBtn"); break;
                        case YesNoDialogV1 question: Ui.Click(question, "btnYes"); break;
                        case PosFormDemo sale when step == 0: step = 1; Ui.Key(Ui.Find<TextBox>(sale, "searchTxt"), Keys.Alt | Keys.Y); break;
                        case PosFormDemo sale when step == 1 && lines.Count == 2: step = 2; EditFirstLineQuantity(sale); break;
                        // 99999 is typed as the new quantity, the one the summary's stock must not
                        // cover.
                        case PosFormDemo sale when step == 2 && Ui.Find<TextBox>(sale, "txtQuantity").Visible: step = 3; TypeQuantity(sale, "99999"); break;
                        case PosFormDemo _ when step == 3:
                            return DateTime.Now > refusedAt.AddSeconds(2);
                    }
                    return false;
                });

                // The supervisor form must have come up.
                Assert.NotEqual(DateTime.MaxValue, refusedAt);
                // Both C01 lines stay at 1 and the total at 320, as the sale was before the
                // change.
                Assert.Equal(2, AppRepository.invoiceHeaderTemporary.Details.Count(l => l.Kit == "C01" && l.Quantity == 1));
                Assert.Equal(320m, AppRepository.invoiceHeaderTemporary.Amount);
            }
            finally
            {
                Session.Sql("DELETE FROM inv_factura_temporal WHERE item_kit = 'C01'");
            }
        }
    }
}
