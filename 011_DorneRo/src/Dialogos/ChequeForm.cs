/*
 * Collects a cheque payment against a balance still owed. The caller passes the pending amount,
 * shows the dialog and, when it returns Yes, reads the amount, cheque number, selected bank and
 * reference through the Get methods. On load the amount box is prefilled with the full pending
 * balance and the bank list is fetched from BankRepository. SetPayment checks the amount, then the
 * cheque number, then the bank, before it stores the rounded amount and closes.
 */
using BusinessLayer.Repositories.POS;
using CustomLibrary.Controls.Dialogs;
using Entities;
using Entities.POS;
using DorneRo.Strings;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace DorneRo.Dialogos
{
    /// <summary>
    /// Cheque payment for the balance still owed: amount, cheque number, bank and reference. The
    /// dialog closes with Yes, and the caller reads the values through the Get methods.
    /// </summary>
    public partial class ChequeForm : CustomLibrary.Controls.Forms.ToolbarForm
    {
        /// <summary>
        /// Upper bound for the cheque amount, fixed at construction.
        /// </summary>
        private readonly decimal pending_amount;
        /// <summary>
        /// Stays 0 until SetPayment passes every check, so GetAmount only carries a value after the
        /// dialog returned Yes.
        /// </summary>
        private decimal amount;

        public ChequeForm(decimal pendingAmount)
        {
            InitializeComponent();
            Text = lblTitle.Text = "Pago con cheque";
            pending_amount = pendingAmount;
        }

        public decimal GetAmount() => amount;

        /// <summary>
        /// Null while no bank is selected, which SetPayment treats as missing input.
        /// </summary>
        public Bank GetBank() => bankDropDown.SelectedItem as Bank;

        public string GetChequeNumber() => chequeNumberTxt.Text.Trim();

        public string GetReference() => referenceTxt.Text.Trim();

        private async void ChequeForm_Load(object sender, EventArgs e)
        {
            // A null currency or symbol gives an empty prefix through the ?. chain instead of
            // throwing.
            pendingAmountLbl.Text = $"{AppRepository.functionalCurrency?.Symbol?.Trim()}${pending_amount.ToString(repository.AmountDecimalFormat)}";
            amountTxt.Text = pending_amount.ToString("0.00");
            // Awaited so the amount box is focused and selected only after the bank list has been
            // fetched and bound, or an error has been shown.
            await LoadBanks();
            amountTxt.Focus();
            amountTxt.SelectAll();
        }

        private async Task LoadBanks()
        {
            try
            {
                Response<Bank> response = await BankRepository.Get();
                // On a repository error the message is shown and the combo box gets no data
                // source, so no bank can be picked and SetPayment stops at the bank check.
                if (response.Error)
                {
                    new MessageDialogV2(repository.UnexpectedErrorTittle, response.ResponseError.Message ?? string.Empty, DialogType.Error, response.ResponseError.Exception).ShowDialog();
                    return;
                }

                // A null list is replaced by an empty one so binding still succeeds.
                bankDropDown.DataSource = response.ReturnedObjectList ?? new List<Bank>();
                bankDropDown.ValueMember = Bank.GetValueMember();
                bankDropDown.DisplayMember = Bank.GetDisplayMember();
                // Clears the first row that binding selects, so the user must choose a bank
                // explicitly.
                bankDropDown.SelectedIndex = -1;
            }
            catch (Exception ex)
            {
                new MessageDialogV2(repository.UnexpectedErrorTittle, ex.Message ?? string.Empty, DialogType.Error, ex).ShowDialog();
            }
        }

        /// <summary>
        /// Shared by accept, cancel and the toolbar exit button; any other sender is ignored.
        /// </summary>
        private void Func_Click(object sender, EventArgs e)
        {
            if (sender == acceptBtn)
                SetPayment();
            else if (sender == cancelBtn || sender == exitButton)
                DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// The form previews keys, so these work whichever control has focus; the key is suppressed
        /// so the focused control does not also receive it.
        /// </summary>
        private void Func_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                e.SuppressKeyPress = true;
                DialogResult = DialogResult.Cancel;
            }
            else if (e.KeyCode == Keys.End)
            {
                e.SuppressKeyPress = true;
                SetPayment();
            }
        }

        private void SetPayment()
        {
            // A failed parse leaves typedAmount at 0, so text that is not a number gets the
            // message asking for an amount.
            decimal.TryParse(amountTxt.Text.Trim(), out decimal typedAmount);

            if (typedAmount <= 0 || typedAmount > pending_amount)
            {
                new MessageDialogV2("Monto inválido", typedAmount <= 0 ? "Debe especificar el monto del cheque." : "Monto a pagar mayor al monto pendiente.", DialogType.Alert).ShowDialog();
                amountTxt.Focus();
                amountTxt.SelectAll();
                return;
            }

            // Checked after the amount, so only the first failing field is reported and focused.
            if (string.IsNullOrEmpty(GetChequeNumber()))
            {
                new MessageDialogV2("Número de cheque", "Debe especificar el número del cheque.", DialogType.Alert).ShowDialog();
                chequeNumberTxt.Focus();
                return;
            }

            if (GetBank() == null)
            {
                new MessageDialogV2("Banco", "Seleccione el banco del cheque.", DialogType.Alert).ShowDialog();
                bankDropDown.Focus();
                return;
            }

            // Rounding happens after the range check: with 100.00 pending, a typed 99.995 passes
            // and is stored as 100.00, the midpoint going away from zero.
            amount = Math.Round(typedAmount, 2, MidpointRounding.AwayFromZero);
            DialogResult = DialogResult.Yes;
        }
    }
}
