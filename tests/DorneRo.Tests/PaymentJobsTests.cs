/*
 * Drives payment work through the live sale screen and checks what it leaves on
 * AppRepository.invoiceHeaderTemporary or in database rows. Most tests go through Pay, which logs
 * in, scans one product and presses End, then hands later calls to the test's own step lambda. The
 * other tests build one dialog directly. Rows seeded with Session.Sql carry T- codes and are
 * deleted in finally blocks. Flags captured by the lambdas carry progress from one call to the
 * next, and async repository calls are started with Task.Run and blocked on.
 */
using System;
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
    /// The payment jobs of the sale screen done as a cashier does them, and what they leave on the
    /// sale or in the database.
    /// </summary>
    public class PaymentJobsTests
    {
        /// <summary>
        /// Opens the sale screen, scans a product and presses End to pay; every form on top is
        /// then handed to the step until it says it is done.
        /// </summary>
        private static void Pay(Func<PosFormDemo, Form, bool> step)
        {
            Session.LogIn();
            var sale = new PosFormDemo();
            // state is 0 before scanning, 1 while waiting for the scanned line to appear, and 2
            // once End has been pressed; from then on every call goes to step, whatever form is on
            // top.
            int state = 0;
            try
            {
                Ui.Run(sale, top =>
                {
                    var search = Ui.Find<TextBox>(sale, "searchTxt");
                    // In state 2 the step gets every form, not only the sale screen, so it answers
                    // the payment dialogs itself.
                    if (state == 2) return step(sale, top);
                    if (top != sale) return false;
                    // Enter on the search box adds the product, and state moves to 1 at once so
                    // the code is sent only once. End is pressed only when the sale holds exactly
                    // one line, so payment starts after the scan has landed.
                    if (state == 0) { search.Text = "7460000000011"; Ui.Key(search, Keys.Enter); state = 1; }
                    else if (AppRepository.invoiceHeaderTemporary.Details.Count == 1) { Ui.Key(sale, Keys.End); state = 2; }
                    return false;
                });
            }
            finally
            {
                // Shifts are closed even when the step or an assert inside it throws.
                Session.CloseShifts();
            }
        }

        [Fact]
        public void AltO_WhilePaying_PaysWithABusinessBonus()
        {
            // asked makes Alt+O be pressed once; the step ends when the sale is on top again after
            // that.
            bool asked = false;
            Pay((sale, top) =>
            {
                // 100 is typed in the bonus form and accepted; the step returns false so that it
                // ends only with the sale back on top.
                if (top is BonusForm bonus) { Ui.Find<TextBox>(bonus, "amountTxt").Text = "100"; Ui.Click(bonus, "acceptBtn"); return false; }
                // With the sale on top and Alt+O already pressed the step returns true; any other
                // form that is not the bonus form gets false.
                if (top != sale || asked) return top == sale;
                asked = true;
                Ui.Key(sale, Keys.Alt | Keys.O);
                return false;
            });

            // The accepted 100 lands on the sale's business bonus amount.
            Assert.Equal(100m, AppRepository.invoiceHeaderTemporary.BussinessBonusAmount);
        }

        [Fact]
        public void ABankTransferAfterCash_LeavesTheCashCurrencyAmount()
        {
            Session.LogIn();
            // An active bank account T-1 is seeded so the transfer form's account dropdown has an
            // entry; finally deletes it by that account number.
            Session.Sql($"INSERT INTO cntrebat (activo, cia_codigo, cueban, nomban) VALUES (1, '{AppRepository.company.CompanyCode}', 'T-1', 'BANCO DE PRUEBA')");
            // listed stays false unless the payment-list check below runs and passes.
            bool listed = false;
            try
            {
                // Branches are tried in order: with nothing paid the sale gets Alt+E, and the cash
                // form answers; with no transfer yet it gets Alt+C, and the transfer form answers;
                // once both are in, the payment list is measured and the step ends.
                Pay((sale, top) =>
                {
                    // The cash form takes 100, entered with Return before accept.
                    if (top is CashFormV2 cash)
                    {
                        Ui.Find<TextBox>(cash, "amountTxt").Text = "100";
                        Ui.Key(Ui.Find<TextBox>(cash, "amountTxt"), Keys.Return);
                        Ui.Click(cash, "acceptBtn");
                    }
                    else if (top is BankTransferForm transfer && Ui.Find<ComboBox>(transfer, "bankAccountDropDown").Items.Count > 0)
                    {
                        // The transfer form is filled only once its account list has items; then
                        // 50, reference TRF-1 and the first account are entered and accepted.
                        Ui.Find<TextBox>(transfer, "amountTxt").Text = "50";
                        Ui.Key(Ui.Find<TextBox>(transfer, "amountTxt"), Keys.Return);
                        Ui.Find<TextBox>(transfer, "referenceTxt").Text = "TRF-1";
                        Ui.Find<ComboBox>(transfer, "bankAccountDropDown").SelectedIndex = 0;
                        Ui.Click(transfer, "acceptBtn");
                    }
                    else if (top == sale && AppRepository.invoiceHeaderTemporary.PaymentsAmount == 0)
                        Ui.Key(sale, Keys.Alt | Keys.E);
                    else if (top == sale && AppRepository.invoiceHeaderTemporary.BankTransferAmount == 0)
                        Ui.Key(sale, Keys.Alt | Keys.C);
                    else if (top == sale)
                    {
                        // The payment list takes the panel's room and scrolls: each row lies within what it shows or scrolls to,
                        // and fits beside the vertical scroll bar. A list just shown is measured on the next step, once laid out.
                        var list = Ui.Find<FlowLayoutPanel>(sale, "paymentDetailsListFlowLayout");
                        if (!list.Visible) { Ui.Click(sale, "payWithBtn"); return false; }
                        // Two rows are expected, one for the cash and one for the transfer.
                        // DisplayRectangle.Y is zero or negative once the list scrolls, so Bottom
                        // minus it is the row's bottom in the whole scrollable area: scrolled by
                        // 30, Y is -30, and a row with Bottom 50 ends at 80, which must not pass
                        // DisplayRectangle.Height.
                        listed = list.Controls.Count == 2 && list.Controls.Cast<Control>().All(row => row.Bottom - list.DisplayRectangle.Y <= list.DisplayRectangle.Height
                            && row.Right + row.Margin.Right <= list.Width - SystemInformation.VerticalScrollBarWidth);
                        return true;
                    }
                    return false;
                });
            }
            finally
            {
                Session.Sql("DELETE FROM cntrebat WHERE cueban = 'T-1'");
            }

            Assert.True(listed);

            // The transfer's 50 is kept apart from the cash, and the functional-currency cash
            // stays at 100 rather than being reduced by the transfer.
            Assert.Equal(50m, AppRepository.invoiceHeaderTemporary.BankTransferAmount);
            Assert.Equal(100m, AppRepository.invoiceHeaderTemporary.Currencies.Single(c => c.FunctionalCurrency).Amount);
        }

        [Fact]
        public void TwoUnitsOfAGiftCard_GetTwoCardNumbers()
        {
            Session.LogIn();
            // The gift-card form is opened on its own, with no sale screen.
            var form = new GiftCardForm();
            var result = Ui.ShowDialog(form, top =>
            {
                // Accepting brings a yes/no confirmation; answering Yes is the last step.
                if (top is YesNoDialogV1 confirm) { Ui.Click(confirm, "btnYes"); return true; }
                if (top != form) return false;
                // Amount 500 and quantity 2 are typed, the card is added, then accept is pressed;
                // the fields are found as Control since only Text is set.
                Ui.Find<Control>(form, "amountTxt").Text = "500";
                Ui.Find<Control>(form, "quantityTxt").Text = "2";
                Ui.Click(form, "addGiftCardBtn");
                Ui.Click(form, "acceptBtn");
                return false;
            });
            try
            {
                Assert.True(DialogResult.OK == result, Ui.LastSeen);
                // What the finalised sale does with them: each card takes a number.
                var generated = Task.Run(() => GiftCardRepository.GenerateGiftCards(form.giftCards.ToList())).GetAwaiter().GetResult();
                Assert.False(generated.Error, generated.ResponseError?.Message);
                // Each of the two units must carry its own code: two distinct GiftCardCode values.
                Assert.Equal(2, form.giftCards.Select(g => g.GiftCardCode).Distinct().Count());
            }
            finally
            {
                // Only the cards this sale made, with the advance payments behind them.
                Session.Sql("DELETE FROM cxc_adelantos WHERE mov_transaccion = 'RA' AND mov_codigo IN (SELECT mov_codigo FROM cxc_mov_head WHERE mov_transaccion = 'RA' AND numero_giftcard = ANY(@cards)); " +
                            "DELETE FROM cxc_mov_head WHERE mov_transaccion = 'RA' AND numero_giftcard = ANY(@cards); DELETE FROM cxc_giftcard WHERE numero_giftcard = ANY(@cards)",
                            ("cards", form.giftCards.Select(g => g.GiftCardCode ?? "").ToArray()));
            }
        }

        [Fact]
        public void DocumentsTypedByNumber_RefuseAnUnauthorisedReturnBonus_AndPayWithACreditNoteAndALoyaltyBonus()
        {
            Session.LogIn();
            // With return-bonus authorisation required, the return bonus typed first is refused
            // with a message asking for authorisation.
            AppRepository.generalSettings.AuthorizeReturnBonuses = true;
            string company = AppRepository.company.CompanyCode, costCenter = AppRepository.costCenter.CostCenterCode;
            // Seeds a return bonus T-BD1 of 80, a credit note T-NC1 with balance 100 in the
            // functional currency, and a loyalty-card bonus T-BN1 with balance 50 for the lowest
            // customer code of the customer catalogue.
            Session.Sql($"INSERT INTO inv_mov_head (cia_codigo, mov_transaccion, mov_codigo, numcen, mov_fecha, mov_monto) VALUES ('{company}', '4', 'T-BD1', '{costCenter}', now(), 80); " +
                        $"INSERT INTO inv_devvenc (cia_codigo, mov_transaccion, mov_codigo, numcen, mov_fecha) VALUES ('{company}', '4', 'T-BD1', '{costCenter}', now()); " +
                        $"INSERT INTO cxc_mov_head (cia_codigo, mov_transaccion, mov_codigo, numcen, mov_fecha, mov_monto, mov_balance, id_moneda) VALUES ('{company}', 'NC', 'T-NC1', '{costCenter}', now(), 100, 100, {AppRepository.functionalCurrency.CurrencyId}); " +
                        $"INSERT INTO cxc_bonos_tarpref (cia_codigo, clie_codigo, mov_codigo, mov_fecha, mov_monto, mov_balance) SELECT '{AppRepository.company.CompanyCatalogCode}', MIN(clie_codigo), 'T-BN1', now(), 50, 50 FROM cxc_clientes WHERE cia_codigo = '{AppRepository.company.CompanyCustomerCatalogCode}'");
            var form = new DocumentsForm(1000m);
            // refused holds the refusal text; once it is set, step 1 may go on.
            string refused = null;
            // step indexes the radio and number arrays and counts documents typed: 0 return bonus,
            // 1 credit note, 2 loyalty bonus, 3 when all three are typed.
            int step = 0;
            try
            {
                var result = Ui.ShowDialog(form, top =>
                {
                    // Any small message is taken as the refusal, recorded and dismissed.
                    if (top is SmallMessageDialogV1 message) { refused = Ui.LastSeen; Ui.Click(message, "btnOk"); return false; }
                    // Nothing is done until the cost-centre combo has a selection.
                    if (top != form || Ui.Find<CustomLibrary.Controls.User.ucCustomCombo>(form, "customComboCostCenter").SelectedItem == null) return false;
                    var number = Ui.Find<TextBox>(form, "documentNumberTxt");
                    // A balance shown means a document was found. step was already incremented
                    // when its number was typed, so 2 means the credit note, given 100, and 3 the
                    // loyalty bonus, given 50, after which accept is pressed and the callback
                    // ends.
                    if (Ui.Find<TextBox>(form, "documentBalanceTxt").Text.Length > 0)
                    {
                        Ui.Find<TextBox>(form, "amountToApplyTxt").Text = step == 2 ? "100" : "50";
                        Ui.Click(form, "addPaymentDocumentBtn");
                        if (step == 3) Ui.Click(form, "acceptBtn");
                        return step == 3;
                    }
                    // && binds tighter than ||: the next document is typed at step 0, at step 1
                    // once the refusal was seen, or at step 2 once the credit note is in the list.
                    if (step == 0 || step == 1 && refused != null || step == 2 && form.paymentDocumentsList.Count == 1)
                    {
                        Ui.Find<RadioButton>(form, new[] { "returnBonusesRB", "creditNotesRB", "loyaltyCardBonusesRB" }[step]).Checked = true;
                        // The post-increment moves step on after picking the number, so the radio
                        // and the number come from the same index.
                        number.Text = new[] { "T-BD1", "T-NC1", "T-BN1" }[step++];
                        Ui.Key(number, Keys.Return);
                    }
                    return false;
                });

                Assert.True(DialogResult.Yes == result, Ui.LastSeen);
                Assert.Contains("autorizar", refused);
                // What the finalised sale does with them: their balances go down by what was applied.
                Task.Run(PaymentDocumentsRepository.UpdateAllPaymentDocumentsBalance).GetAwaiter().GetResult();
                Assert.Equal(0m, Session.Sql("SELECT mov_balance FROM cxc_mov_head WHERE mov_codigo = 'T-NC1'"));
                Assert.Equal(0m, Session.Sql("SELECT mov_balance FROM cxc_bonos_tarpref WHERE mov_codigo = 'T-BN1'"));
            }
            finally
            {
                Session.Sql("DELETE FROM inv_mov_head WHERE mov_codigo = 'T-BD1'; DELETE FROM inv_devvenc WHERE mov_codigo = 'T-BD1'; DELETE FROM cxc_mov_head WHERE mov_codigo = 'T-NC1'; DELETE FROM cxc_bonos_tarpref WHERE mov_codigo = 'T-BN1'");
            }
        }

        [Fact]
        public void CashierPreBalancing_ShowsTheForeignCurrencyAmountSavedBefore()
        {
            Session.LogIn();
            // The first currency that is not the functional one is used; First throws if there is
            // none.
            var foreign = AppRepository.currencies.First(c => !c.FunctionalCurrency);
            // The cashbox balancing in AppRepository is given the company and code T0000001, the
            // code the seeded currency row below uses with 20 as its amount.
            AppRepository.cashboxBalancing.CompanyCode = AppRepository.company.CompanyCode;
            AppRepository.cashboxBalancing.CashboxBalancingCode = "T0000001";
            Session.Sql($"INSERT INTO inv_cuadre_monedas (cia_codigo, caje_codigo, cuad_codigo, mon_codigo, mon_tasa, monto) VALUES ('{AppRepository.company.CompanyCode}', '{AppRepository.cashier.CashierCode}', 'T0000001', '{foreign.CurrencyCode}', {foreign.Rate}, 20)");
            var form = new CashierPreBalancingForm();
            string error = null;
            decimal? amount = null;
            try
            {
                Ui.ShowDialog(form, top =>
                {
                    // A message dialog is recorded in error and dismissed; the test expects none.
                    if (top is MessageDialogV2 message) { error = Ui.LastSeen; Ui.Click(message, "btnOk"); return false; }
                    var grid = Ui.Find<DataGridView>(form, "otherCurrenciesDgv");
                    // The grid is read only once it has rows; each row is bound to a Currency, and
                    // the seeded currency's amount is picked by trimmed code.
                    if (top != form || grid.Rows.Count == 0) return false;
                    amount = grid.Rows.Cast<DataGridViewRow>().Select(r => (Currency)r.DataBoundItem).Single(c => c.CurrencyCode.Trim() == foreign.CurrencyCode.Trim()).Amount;
                    Ui.Click(form, "cancelBtn");
                    return true;
                });

                Assert.Null(error);
                Assert.Equal(20m, amount);
            }
            finally
            {
                Session.Sql("DELETE FROM inv_cuadre_monedas WHERE cuad_codigo = 'T0000001'");
            }
        }

        /// <summary>
        /// Paying a sale in full finishes it; with no shift open the cashier is told so, and the
        /// progress overlay is gone, leaving the sale screen free.
        /// </summary>
        [Fact]
        public void FinishingASaleWithNoShiftOpenSaysSo_AndLeavesTheScreenFree()
        {
            // told and toldAt record the no-shift warning; overlay starts true, so the test fails
            // unless the check below runs.
            string told = null;
            bool paid = false, overlay = true;
            DateTime toldAt = DateTime.MaxValue;
            Pay((sale, top) =>
            {
                // The first sale call presses Alt+E, the cash form then takes 225 to pay the sale
                // in full, and the warning that follows is recorded and dismissed.
                if (top is CashFormV2 cash)
                {
                    Ui.Find<TextBox>(cash, "amountTxt").Text = "225";
                    Ui.Key(Ui.Find<TextBox>(cash, "amountTxt"), Keys.Return);
                    Ui.Click(cash, "acceptBtn");
                }
                else if (top is MessageDialogV2 warning) { told = Ui.LastSeen; toldAt = DateTime.Now; Ui.Click(warning, "btnOk"); }
                else if (top == sale && !paid) { paid = true; Ui.Key(sale, Keys.Alt | Keys.E); }
                else if (top == sale && DateTime.Now > toldAt.AddSeconds(1))
                {
                    // Once the sale is on top more than a second after the warning, the open forms
                    // are searched for a ProgressDialog, and the step ends either way.
                    overlay = Application.OpenForms.OfType<ProgressDialog>().Any();
                    return true;
                }
                return false;
            });

            Assert.Contains("Ningún turno abierto", told);
            Assert.False(overlay);
        }
    }
}
