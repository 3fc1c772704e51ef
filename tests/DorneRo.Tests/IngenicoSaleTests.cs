/*
 * Runs a card sale of 100.00 through CardForm against the serial terminal named in the settings.
 * It checks the result in four places: the form's payment details, the vouchers_tarjetas row, the
 * terminal's own journal and the card terminal voucher list. The settings are changed in memory
 * for the test and reloaded from their saved values in finally.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using BusinessLayer.Repositories.POS;
using CustomLibrary.Controls.Dialogs;
using DorneRo.Dialogos;
using Xunit;

namespace DorneRo.Tests
{
    /// <summary>
    /// A card sale through the Ingenico terminal: the stand-in that stubs/devices.sh puts behind
    /// /dev/ttyUSB0, reached with stubs/SerialLines preloaded, as .ci/run runs the tests.
    /// </summary>
    public class IngenicoSaleTests
    {
        [Fact]
        public void CardForm_ChargesThroughTheTerminal_AndRecordsTheApprovedVoucher()
        {
            var settings = CustomLibrary.Properties.Settings.Default;
            settings.QuaberixIngenico = true;
            settings.QuaberixPort = "/dev/ttyUSB0";
            // The log folder is made under the test output folder. CreateDirectory returns the
            // existing folder on later runs.
            settings.QuaberixLogPath = Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ingenico")).FullName;
            try
            {
                Session.LogIn();
                AppRepository.cashbox.QuaberixConnected = true;
                // Task.Run(...).Result runs the repository call to completion from this
                // synchronous test.
                AppRepository.cashbox.CashboxPOSOperations = Task.Run(() => CashboxRepository.GetCashboxPOSOperations()).Result.ReturnedObjectList;
                var form = new CardForm(100m);
                bool charged = false, cobrarShown = false;
                string failure = null;

                // The callback gets each window on top. An error dialog records its text and
                // closes both windows. The first time the form shows its terminal panel, the
                // Cobrar button's position is checked and the button is clicked once, guarded by
                // charged.
                var result = Ui.ShowDialog(form, top =>
                {
                    if (top is MessageDialogV1) { failure = Ui.LastSeen; top.Close(); form.Close(); return true; }
                    var terminal = Ui.Find<Control>(form, "cPanelVerifone1");
                    if (top == form && !charged && terminal.Visible)
                    {
                        var cobrar = Ui.Find<Control>(form, "btnCobrar");
                        // Maps the button's rectangle to the screen and back into the panel's
                        // coordinates. The result is true only when the whole button lies inside
                        // the panel's client area.
                        cobrarShown = terminal.ClientRectangle.Contains(terminal.RectangleToClient(cobrar.RectangleToScreen(cobrar.ClientRectangle)));
                        charged = true;
                        Ui.Click(form, "btnCobrar");
                    }
                    return false;
                });

                Assert.True(DialogResult.Yes == result, failure ?? Ui.LastSeen);
                // The operations the cashbox offers show in the terminal panel's place, without scrolling.
                Assert.True(cobrarShown);
                var voucher = VerifoneRepository.currentVoucher;
                var payment = Assert.Single(form.paymentDetails);
                Assert.Equal(100m, payment.Amount);
                Assert.Equal(voucher.CardNumber, payment.DocumentNumber);
                Assert.False(payment.ManualCardPayment);
                Assert.Equal(voucher.AuthorizationNumber, Session.Sql($"SELECT numero_autorizacion FROM vouchers_tarjetas WHERE codigo = {voucher.ID}"));
                // The stub terminal appends one tab-separated line per operation. The last line
                // must be this SALE with status 00, the voucher's reference as invoice, the amount
                // with two decimals and the same authorization.
                string journaled = File.ReadLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/run/IngenicoTerminal.journal")).Last();
                Assert.Contains($"SALE\tstatus=00\tinvoice={voucher.ReferenceRecoveringID}\tamount=100.00\tauth={voucher.AuthorizationNumber}\t", journaled);
                // The card terminal operations list the day's voucher, so it can be picked to void, under the cashbox's
                // supplier and with its merchant and reference numbers read back whole, as the void voucher prints them.
                var today = DateTime.Today.ToString("yyyy-MM-dd");
                var listed = Assert.Single(Task.Run(() => CardReaderRepository.GetAll(today, today)).Result.ReturnedObjectList, v => v.Code == voucher.ID);
                // Each number must format the same as its cast to long, so neither carries a
                // fraction or prints in another notation.
                Assert.Equal($"{(long)listed.CommerceId} {(long)listed.ReferenceNumber}", $"{listed.CommerceId} {listed.ReferenceNumber}");
                // The cashbox's supplier id must be among the suppliers the repository lists.
                Assert.Contains(Task.Run(() => VoucherSupplierRepository.Get()).Result.ReturnedObjectList, s => s.VoucherSupplierId == AppRepository.cashbox.VoucherSupplierId);
                Session.Sql($"DELETE FROM vouchers_tarjetas WHERE codigo = {voucher.ID}");
            }
            finally
            {
                settings.Reload();
            }
        }
    }
}
