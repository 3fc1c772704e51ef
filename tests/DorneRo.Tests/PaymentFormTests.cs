/*
 * Drives four payment dialogs and checks the values each hands back through its getters, fields or
 * picture box. The bonus, cheque and cash tests show their dialog with a callback that acts on the
 * form it is given as top and returns true once its last step is done. Because each call sees only
 * one form, the callbacks keep their progress in captured locals such as typed, refused and step.
 * The cheque test seeds a bank row before the form opens and removes it in finally. The signature
 * test builds its image in memory and only constructs its forms.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using BusinessLayer.Repositories.POS;
using CustomLibrary.Controls.Dialogs;
using DorneRo.Dialogos;
using DorneRo.Forms;
using Entities.POS;
using Xunit;

namespace DorneRo.Tests
{
    /// <summary>
    /// The payment dialogs of the sale screen, each driven to the answer its caller reads.
    /// </summary>
    public class PaymentFormTests
    {
        [Fact]
        public void BonusForm_RefusesMoreThanIsOwed_ThenGivesBackTheBonusTyped()
        {
            // The form is built with 100, and the first try types 150, over it, so a refusal must
            // come before 40 is accepted.
            var form = new BonusForm(100m);
            // refused records that the over-amount refusal was seen; typed makes the 150 attempt
            // happen once, so a later call with the form on top goes to the 40 branch instead of
            // typing 150 again.
            bool refused = false, typed = false;

            var result = Ui.ShowDialog(form, top =>
            {
                // The refusal is dismissed and the callback returns false, since the form itself
                // must be on top again to take the lower amount.
                if (top is MessageDialogV2 refusal) { refused = true; Ui.Click(refusal, "btnOk"); return false; }
                if (top != form) return false;
                var amount = Ui.Find<TextBox>(form, "amountTxt");
                if (!typed) { amount.Text = "150"; typed = true; Ui.Click(form, "acceptBtn"); return false; }
                // 40 is typed only after the refusal was seen; this second accept is the last
                // step, so the callback returns true.
                if (refused) { amount.Text = "40"; Ui.Click(form, "acceptBtn"); return true; }
                return false;
            });

            Assert.True(refused);
            // An accepted bonus answers Yes; the failure message carries Ui.LastSeen.
            Assert.True(DialogResult.Yes == result, Ui.LastSeen);
            Assert.Equal(40m, form.GetBonusAmount());
        }

        [Fact]
        public void ChequeForm_GivesBackTheChequeNumberAmountBankAndReference()
        {
            Session.LogIn();
            // A bank with code T1 is seeded under the session's company so the dropdown has a
            // known entry; finally deletes it by that code whether or not the asserts pass.
            Session.Sql($"INSERT INTO cxc_bancos (cia_codigo, banc_codigo, banc_nombre) VALUES ('{AppRepository.company.CompanyCode}', 'T1', 'BANCO DE PRUEBA')");
            try
            {
                var form = new ChequeForm(300m);
                var result = Ui.ShowDialog(form, top =>
                {
                    var bank = Ui.Find<ComboBox>(form, "bankDropDown");
                    // Nothing is typed until the form is on top and its bank list has items, so
                    // the selection below has an entry to pick.
                    if (top != form || bank.Items.Count == 0) return false;
                    Ui.Find<TextBox>(form, "amountTxt").Text = "250";
                    Ui.Find<TextBox>(form, "chequeNumberTxt").Text = "000123";
                    Ui.Find<TextBox>(form, "referenceTxt").Text = "JUAN PEREZ";
                    // Bank names are compared trimmed, here and in the assert, so padding on the
                    // stored name does not break the match.
                    bank.SelectedItem = bank.Items.Cast<Bank>().First(b => b.BankName.Trim() == "BANCO DE PRUEBA");
                    Ui.Click(form, "acceptBtn");
                    return true;
                });

                Assert.True(DialogResult.Yes == result, Ui.LastSeen);
                // The getters return what was typed: 250, not the 300 the form was built with.
                Assert.Equal(250m, form.GetAmount());
                Assert.Equal("000123", form.GetChequeNumber());
                Assert.Equal("BANCO DE PRUEBA", form.GetBank().BankName.Trim());
                Assert.Equal("JUAN PEREZ", form.GetReference());
            }
            finally
            {
                Session.Sql("DELETE FROM cxc_bancos WHERE banc_codigo = 'T1'");
            }
        }

        [Fact]
        public void DigitalSignatureForm_ShowsTheSignatureImage_OrSaysThereIsNone()
        {
            string signature;
            // A 4×2 PNG is encoded as Base64 in memory, giving a string the signed form can turn
            // back into an image of known size.
            using (var bitmap = new Bitmap(4, 2))
            using (var stream = new MemoryStream())
            {
                bitmap.Save(stream, ImageFormat.Png);
                signature = Convert.ToBase64String(stream.ToArray());
            }

            using (var signed = new DigitalSignatureForm(signature))
            using (var unsigned = new DigitalSignatureForm("not a signature"))
            {
                Assert.Equal(new Size(4, 2), Ui.Find<PictureBox>(signed, "signaturePictureBox").Image.Size);
                Assert.Null(Ui.Find<PictureBox>(unsigned, "signaturePictureBox").Image);
            }
        }

        /// <summary>
        /// The total button fills the selected currency with what is left to pay, counting the
        /// other currencies' cash but not its own amount, which the new one replaces: on opening
        /// with cash taken before, and after an amount is typed and the currency chosen again.
        /// </summary>
        [Fact]
        public void CashFormV2_TotalButtonPaysWhatIsLeft_WhateverTheCurrencyAlreadyHolds()
        {
            Session.LogIn();
            // The sale is given cash of 100 in the functional currency before the form opens, so
            // the total button has that currency's own amount to replace.
            AppRepository.invoiceHeaderTemporary.Currencies = new System.Collections.Generic.List<Currency> { new Currency { CurrencyCode = AppRepository.functionalCurrency.CurrencyCode, Amount = 100m } };
            // The expected 225 below is 125 plus the 100 already held; by the summary's rule the
            // held 100 is replaced rather than counted.
            var form = new CashFormV2(125m, 100m);
            decimal onOpening = 0, afterTyping = 0;
            // step tells the first call, which acts on opening, from the later one that chooses
            // the currency again.
            int step = 0;

            Ui.ShowDialog(form, top =>
            {
                if (top != form) return false;
                var amount = Ui.Find<TextBox>(form, "amountTxt");
                if (step++ == 0)
                {
                    Ui.Click(form, "btnCashTotal");
                    onOpening = form.cash_total;
                    amount.Text = "50";
                    // Return enters the typed 50 before the second pass.
                    Ui.Key(amount, Keys.Return);
                    return false;
                }
                // The checked radio is the functional currency. Setting Checked on it again would
                // raise no event, so its protected OnClick is reached by reflection to run the
                // currency-choice handler once more.
                var functional = Ui.Find<FlowLayoutPanel>(form, "currencyPanel").Controls.Cast<RadioButton>().First(r => r.Checked);
                typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(functional, new object[] { EventArgs.Empty });
                Ui.Click(form, "btnCashTotal");
                afterTyping = form.cash_total;
                // Cancelar ends the dialog once both totals are read, and the callback returns
                // true.
                form.Cancelar();
                return true;
            });

            Assert.Equal(225m, onOpening);
            // Typing 50 leaves the total at 225: the 50 is the selected currency's own amount,
            // which the button replaces instead of adding to what is left.
            Assert.Equal(225m, afterTyping);
        }
    }
}
