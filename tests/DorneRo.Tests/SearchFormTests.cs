/*
 * Opens each picker screen modally through Ui.ShowDialog and uses the step callback to wait until
 * its grid or panel has data, make a choice and press accept, then checks the value the form hands
 * back. Grids are polled on each tick, so a step returns false until rows exist and true once it
 * has clicked. The held-invoice test inserts its own database row first and deletes it in a
 * finally block, while the RNC test depends on the lookup service named in its summary.
 */
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using BusinessLayer.Repositories.POS;
using DorneRo.Forms;
using DorneRo.UserControls;
using Entities.POS;
using Xunit;

namespace DorneRo.Tests
{
    /// <summary>
    /// The pickers: each one is driven to its choice and the caller's field is checked.
    /// </summary>
    public class SearchFormTests
    {
        [Fact]
        public void ChooseProductForm_MarksOnlyTheCheckedLinesForTheGiftReceipt()
        {
            // The invoice is built in memory, so this test needs no login or database.
            var invoice = new InvoiceHeaderTemporary();
            invoice.Details.Add(new InvoiceDetailTemporary { Reference = "1001", Name = "ARROZ", Quantity = 1 });
            invoice.Details.Add(new InvoiceDetailTemporary { Reference = "2001", Name = "AGUA", Quantity = 2 });

            var result = Ui.ShowDialog(new ChooseProductForm(invoice), top =>
            {
                var grid = Ui.Find<DataGridView>(top, "productsGrid");
                // Returns false until both lines are bound, so the step is tried again on the next
                // tick.
                if (grid == null || grid.Rows.Count < 2) return false;
                // Ticks the first column of the second line only.
                grid.Rows[1].Cells[0].Value = true;
                Ui.Click(top, "acceptBtn");
                return true;
            });

            Assert.True(DialogResult.OK == result, Ui.LastSeen);
            // Selected follows the ticks line by line: the first stays false and the second
            // becomes true.
            Assert.Equal(new[] { false, true }, invoice.Details.Select(d => d.Selected));
        }

        /// <summary>Needs the RNC lookup stand-in (stubs/servers.sh start) on the default URL.</summary>
        [Fact]
        public void WebRncSearchForm_FindsTaxpayersByNameAndGivesBackTheChosenRnc()
        {
            var form = new WebRncSearchForm();
            // Splits the step into two phases: the first call searches, and later calls wait for
            // results and choose one.
            bool searched = false;

            var result = Ui.ShowDialog(form, top =>
            {
                if (top != form) return false;
                var grid = Ui.Find<DataGridView>(form, "resultsGrid");
                if (!searched)
                {
                    Ui.Find<TextBox>(form, "nameTxt").Text = "CARIBE AZUL";
                    Ui.Click(form, "searchBtn");
                    searched = true;
                    return false;
                }
                // The search result arrives on a later tick; until then nothing is chosen.
                if (grid.Rows.Count == 0) return false;
                grid.CurrentCell = grid.Rows[0].Cells[0];
                Ui.Click(form, "acceptBtn");
                return true;
            });

            Assert.True(DialogResult.OK == result, Ui.LastSeen);
            // RNC_Return is read after the dialog has closed, and comes from the first row picked.
            Assert.Equal("130222334", form.RNC_Return);
        }

        [Fact]
        public void InvoicesOnHoldForm_ListsTheCashiersHeldInvoicesAndGivesBackThePickedOne()
        {
            Session.LogIn();
            // A held invoice of type 'E' for the logged-in cashier, dated today, so the form's
            // list should include it.
            Session.Sql("INSERT INTO inv_mov_headx (cia_codigo, mov_transaccion, mov_codigo, mov_fecha, vend_codigo, mov_cliesupln, mov_monto, mov_status) " +
                        $"VALUES ('{AppRepository.company.CompanyCatalogCode}', 'E', 'T900000001', CURRENT_DATE, '{AppRepository.cashier.CashierCode}', 'CLIENTE EN ESPERA', 500, '')");
            try
            {
                var form = new InvoicesOnHoldForm();
                var result = Ui.ShowDialog(form, top =>
                {
                    var grid = Ui.Find<DataGridView>(form, "invoicesGrid");
                    // Codes are compared trimmed, because the stored value may come back padded;
                    // other held rows in the database are skipped.
                    var row = grid.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => ((InvoiceHeaderTemporary)r.DataBoundItem).InvoiceOnHoldCode.Trim() == "T900000001");
                    if (top != form || row == null) return false;
                    grid.CurrentCell = row.Cells[0];
                    Ui.Click(form, "acceptBtn");
                    return true;
                });

                Assert.True(DialogResult.OK == result, Ui.LastSeen);
                Assert.Equal("CLIENTE EN ESPERA", form.invoiceOnHold.CustomerName.Trim());
            }
            finally
            {
                // Removes only the row inserted above, even if an assert failed.
                Session.Sql("DELETE FROM inv_mov_headx WHERE mov_transaccion = 'E' AND mov_codigo = 'T900000001'");
            }
        }

        [Fact]
        public void ProductSearchForm_AddsAUnitPerClickAndGivesBackTheProductsWithTheirQuantities()
        {
            Session.LogIn();
            var form = new ProductSearchForm("", true);
            var result = Ui.ShowDialog(form, top =>
            {
                var cards = Ui.Find<FlowLayoutPanel>(form, "productsPanel").Controls.OfType<ProductCardSmall>().ToList();
                if (top != form || cards.Count < 2) return false;
                var water = cards.First(c => c.product.Reference.Trim() == "2001");
                var cola = cards.First(c => c.product.Reference.Trim() == "2002");
                // Two clicks on one card are expected to give quantity 2, and one click quantity
                // 1.
                InvokeClick(water);
                InvokeClick(water);
                InvokeClick(cola);
                Ui.Click(form, "btnAccept");
                return true;
            });

            Assert.True(DialogResult.OK == result, Ui.LastSeen);
            // The tuples are compared in sequence, so the products must come back in this order.
            Assert.Equal(new[] { ("2001", 2m), ("2002", 1m) }, form.SelectedProducts.Select(p => (p.Reference.Trim(), p.Quantity)));
        }

        /// <summary>
        /// The cards are not buttons, so their protected OnClick is invoked through reflection to
        /// raise Click the way a mouse would.
        /// </summary>
        private static void InvokeClick(Control control) =>
            typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(control, new object[] { System.EventArgs.Empty });
    }
}
