/*
 * Drives the EBT payment and layaway screens as modal dialogs through Ui.ShowDialog, after
 * building a sale in AppRepository's shared temporary invoice with Session.LogIn and AddToSale.
 * Each step callback first lets Answer dismiss any confirmation or message, then fills the
 * screen's fields once, guarded by a flag, and presses accept. The layaway test chains two
 * screens: the first saves the sale, the sale is reset, and the second looks the layaway up by its
 * code and loads it back to bill. The rows that test creates are deleted in a finally block, even
 * when an assert fails.
 */
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using BusinessLayer.Repositories.POS;
using CustomLibrary.Controls.Dialogs;
using DorneRo.Forms;
using Entities.POS;
using Xunit;

namespace DorneRo.Tests
{
    /// <summary>
    /// The screens that turn the sale in progress into something else: an EBT card payment, a
    /// layaway, and a layaway brought back to be billed.
    /// </summary>
    public class SaleFormTests
    {
        /// <summary>
        /// Adds one line for the given reference to the shared temporary sale; LogIn must have run
        /// first so the company and the sale exist.
        /// </summary>
        private static void AddToSale(string reference, decimal quantity)
        {
            // The repository call is awaited on a pool thread, as in Session.LogIn, so the test
            // thread's WinForms context is not captured; Single fails the test if the reference
            // matches no product or several.
            var product = Task.Run(() => ProductRepository.Get(reference, "p.prod_precio4")).GetAwaiter().GetResult().ReturnedObjectList.Single();
            var detail = new InvoiceDetailTemporary(product) { CompanyCode = AppRepository.company.CompanyCatalogCode, Quantity = quantity, GrossPrice = product.Price, ListPrice = product.Price };
            // The line is recalculated before it joins the sale and the header after, so the
            // header total includes the new line's amounts.
            detail.Recalculate();
            AppRepository.invoiceHeaderTemporary.Details.Add(detail);
            AppRepository.invoiceHeaderTemporary.Recalculate();
        }

        /// <summary>Answers the confirmation with Yes and any message with OK.</summary>
        private static bool Answer(Form top)
        {
            // Any other form is left to the caller's step, which the false result lets run.
            if (!(top is YesNoDialogV1) && !(top is MessageDialogV2)) return false;
            // Keeps a trail of every dialog answered, which the layaway test adds to its failure
            // message.
            answered += Ui.LastSeen + "\n";
            Ui.Click(top, top is YesNoDialogV1 ? "btnYes" : "btnOk");
            return true;
        }

        /// <summary>
        /// Static, so the trail grows across all tests in the same run.
        /// </summary>
        private static string answered = "";

        [Fact]
        public void SnapEbtForm_PaysTheEligibleLinesInCents_KeepingTheCardsLastFourDigits()
        {
            Session.LogIn();
            AddToSale("1001", 1);
            AddToSale("2001", 1);
            // Only the first line is marked eligible; the second stays as added and must end with
            // no payments.
            var eligible = AppRepository.invoiceHeaderTemporary.Details[0];
            eligible.EbtEligible = true;
            // Prices with their tax taken out leave line amounts with more than two decimals.
            eligible.GrossPrice = 215.678m;
            eligible.Recalculate();
            AppRepository.productProgramSettings = new System.Collections.Generic.List<ProductProgramSetting>
            {
                new ProductProgramSetting { Id = 1, Name = "EBT", ApplyTaxes = true, AllowPartialPayment = true, CardTypeId = 1 }
            };

            var form = new SnapEbtForm();
            bool typed = false;
            var result = Ui.ShowDialog(form, top =>
            {
                if (Answer(top)) return false;
                // Waits until the grid has loaded the lines, and types only once even though the
                // step keeps being called while the form is open.
                if (typed || Ui.Find<DataGridView>(form, "productsGrid").Rows.Count == 0) return false;
                Ui.Find<TextBox>(form, "cardNumberTxt").Text = "5077000011112222";
                Ui.Find<TextBox>(form, "balanceTxt").Text = "1000";
                typed = true;
                Ui.Click(form, "acceptBtn");
                return false;
            });

            Assert.True(DialogResult.OK == result, Ui.LastSeen);
            // Quantity 1 at 215.678 gives a line amount with three decimals; the payment is
            // expected rounded to cents, 215.68.
            Assert.Equal(215.68m, form.paymentDetail.Amount);
            // Of the 16-digit number typed, only its last four digits are expected on the payment.
            Assert.Equal("2222", form.paymentDetail.DocumentNumber);
            Assert.Single(eligible.Payments, p => p.Method == "EBT");
            Assert.Empty(AppRepository.invoiceHeaderTemporary.Details[1].Payments);
        }

        [Fact]
        public void LayawayForm_SavesTheSaleAsALayawayWithItsDeposit_AndLayawaySearchFormBringsItBackToBill()
        {
            Session.LogIn();
            AddToSale("1001", 2);
            // Taken before the form opens, so the balance check compares against the total for the
            // two units.
            decimal amount = AppRepository.invoiceHeaderTemporary.Amount;
            string code = null;
            try
            {
                var layawayForm = new LayawayForm("", AppRepository.user.SellerCode);
                bool typed = false;
                var made = Ui.ShowDialog(layawayForm, top =>
                {
                    // Acts only on the layaway form itself, and only once; dialogs are answered
                    // and any other form is waited out.
                    if (Answer(top) || top != layawayForm || typed) return false;
                    Ui.Find<TextBox>(layawayForm, "customerNameTxt").Text = "MARIA GOMEZ";
                    Ui.Find<TextBox>(layawayForm, "phoneTxt").Text = "8095550199";
                    Ui.Find<TextBox>(layawayForm, "depositTxt").Text = "100";
                    typed = true;
                    Ui.Click(layawayForm, "acceptBtn");
                    return false;
                });

                Assert.True(DialogResult.OK == made, answered + Ui.LastSeen);
                code = AppRepository.invoiceHeaderTemporary.Layaway.LayawayCode;
                // The stored layaway balance is expected to be the sale total minus the 100
                // deposit: a total of 500 would leave 400.
                Assert.Equal(amount - 100m, (decimal)Session.Sql($"SELECT mov_balance FROM inv_mov_headx WHERE mov_transaccion = 'R' AND mov_codigo = '{code}'"));

                // Clears the sale, so the quantity and deposit checked below can only come from
                // the layaway loaded back.
                InvoiceTemporaryRepository.InitializeTemporarySale();
                var searchForm = new LayawaySearchForm(code);
                var billed = Ui.ShowDialog(searchForm, top =>
                {
                    var grid = Ui.Find<DataGridView>(searchForm, "layawaysGrid");
                    if (top != searchForm || grid.Rows.Count == 0) return false;
                    grid.CurrentCell = grid.Rows[0].Cells[0];
                    Ui.Click(searchForm, "billBtn");
                    return true;
                });

                Assert.True(DialogResult.OK == billed, Ui.LastSeen);
                Assert.Equal(code, AppRepository.invoiceHeaderTemporary.LayawayCode);
                Assert.Equal(2m, AppRepository.invoiceHeaderTemporary.Details.Single().Quantity);
                // The deposit is expected back as the advance payment on the sale being billed.
                Assert.Equal(100m, AppRepository.invoiceHeaderTemporary.AdvancePaymentAmount);
            }
            finally
            {
                // Removes every layaway-type row and the related rows matched by customer name or
                // condition text, so later runs start from the same data.
                Session.Sql("DELETE FROM inv_mov_itemx WHERE mov_transaccion = 'R'; DELETE FROM inv_mov_headx WHERE mov_transaccion = 'R'; " +
                            "DELETE FROM cxc_mov_head WHERE mov_transaccion = 'RA'; DELETE FROM cxc_adelantos WHERE clie_nombre = 'MARIA GOMEZ'; " +
                            "DELETE FROM sis_bitacora WHERE nombre = 'MARIA GOMEZ'; DELETE FROM sis_bitacora_cambios WHERE condicion LIKE '%mov_transaccion = ''R%'");
            }
        }
    }
}
