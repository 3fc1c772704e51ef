/*
 * Asks for the part of a pending balance to be paid with a business bonus. The caller passes the
 * balance, shows the dialog and on Yes reads GetBonusAmount. The amount box starts at the full
 * balance; the accept button, Enter or End run SetBonus, which keeps the value only when it is
 * above zero and no greater than the balance.
 */
using BusinessLayer.Repositories.POS;
using CustomLibrary.Controls.Dialogs;
using DorneRo.Strings;
using System;
using System.Windows.Forms;

namespace DorneRo.Forms
{
    /// <summary>
    /// Business bonus payment: the amount of the bonus, at most the balance still owed. The dialog
    /// closes with Yes and the caller reads GetBonusAmount.
    /// </summary>
    public partial class BonusForm : CustomLibrary.Controls.Forms.ToolbarForm
    {
        private readonly decimal pending_amount;
        /// <summary>
        /// Remains 0 until SetBonus accepts a value.
        /// </summary>
        private decimal bonus_amount;

        public BonusForm(decimal pendingAmount)
        {
            InitializeComponent();
            Text = lblTitle.Text = "Pago con bono empresarial";
            pending_amount = pendingAmount;
        }

        public decimal GetBonusAmount() => bonus_amount;

        private void BonusForm_Load(object sender, EventArgs e)
        {
            pendingAmountLbl.Text = $"{AppRepository.functionalCurrency?.Symbol?.Trim()}${pending_amount.ToString(repository.AmountDecimalFormat)}";
            amountTxt.Text = pending_amount.ToString("0.00");
            amountTxt.Focus();
            amountTxt.SelectAll();
        }

        private void Func_Click(object sender, EventArgs e)
        {
            if (sender == acceptBtn)
                SetBonus();
            else if (sender == cancelBtn || sender == exitButton)
                DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Enter and End both submit; the key is suppressed so the focused box does not also act on
        /// it.
        /// </summary>
        private void Func_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                e.SuppressKeyPress = true;
                DialogResult = DialogResult.Cancel;
            }
            else if (e.KeyCode == Keys.Return || e.KeyCode == Keys.End)
            {
                e.SuppressKeyPress = true;
                SetBonus();
            }
        }

        private void SetBonus()
        {
            // Unparsable text yields 0 and is reported as a missing amount.
            decimal.TryParse(amountTxt.Text.Trim(), out decimal amount);

            if (amount <= 0 || amount > pending_amount)
            {
                new MessageDialogV2("Monto inválido", amount <= 0 ? "Debe especificar el monto del bono." : "Monto a pagar mayor al monto pendiente.", DialogType.Alert).ShowDialog();
                amountTxt.Focus();
                amountTxt.SelectAll();
                return;
            }

            // Stored as typed, without rounding, so a value such as 12.345 is returned unchanged.
            bonus_amount = amount;
            DialogResult = DialogResult.Yes;
        }
    }
}
