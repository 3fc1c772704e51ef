/*
 * Lets the cashier pay the EBT-eligible lines of the open sale with a SNAP/EBT card. Load finds
 * the EBT program setting, checks it against the invoice lines, and fills the grid with the
 * eligible lines, all checked. Checked rows, the entered balance and the amount feed
 * SnapEbtRepository, both for the live summary label and, in SetPayment, for checks, a
 * confirmation and the write to the lines. The grid, ebtProgramSetting and invoiceDetails are
 * shared by every helper, so Load must run before any of them.
 */
using BusinessLayer.Repositories.POS;
using CustomLibrary.Controls.Dialogs;
using DorneRo.Repository;
using DorneRo.Strings;
using Entities.POS;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DorneRo.Forms
{
    /// <summary>
    /// SNAP/EBT card payment for the EBT-eligible lines of the sale. The cashier enters the card
    /// and its balance, picks the lines to include and the amount to use; SnapEbtRepository splits
    /// that amount over the lines by the program settings. On success the split is written to the
    /// lines and paymentDetail holds the card payment (any result but Cancel means paid).
    /// </summary>
    public partial class SnapEbtForm : CustomLibrary.Controls.Forms.ToolbarForm
    {
        /// <summary>
        /// Stays null unless SetPayment reaches its end.
        /// </summary>
        public PaymentDetail paymentDetail;

        private ProductProgramSetting ebtProgramSetting;
        /// <summary>
        /// Replaced in Load by a new list holding every detail of the temporary invoice, not only
        /// the eligible ones; the repository gets both this list and the checked subset.
        /// </summary>
        private List<InvoiceDetailTemporary> invoiceDetails = new List<InvoiceDetailTemporary>();
        /// <summary>
        /// Kept as "EBT" when no card type matches the setting's CardTypeId.
        /// </summary>
        private string cardTypeName = "EBT";

        public SnapEbtForm()
        {
            InitializeComponent();
            Text = lblTitle.Text = "Pago con tarjeta SNAP/EBT";
        }

        private async void SnapEbtForm_Load(object sender, EventArgs e)
        {
            // Takes the first setting whose trimmed, upper-cased name contains "EBT"; a null name
            // counts as empty, and a null settings list leaves the field null for the validation
            // below to judge.
            ebtProgramSetting = AppRepository.productProgramSettings?.FirstOrDefault(p => (p.Name ?? "").Trim().ToUpper().Contains("EBT"));
            invoiceDetails = AppRepository.invoiceHeaderTemporary.Details.ToList();

            var (isValid, errorMessage) = SnapEbtRepository.ValidateEbtConfiguration(ebtProgramSetting, invoiceDetails);
            if (!isValid)
            {
                new MessageDialogV2("Pago EBT", errorMessage, DialogType.Alert).ShowDialog();
                // Setting DialogResult on the modal form closes it, so a bad configuration ends
                // the dialog before the grid is filled.
                DialogResult = DialogResult.Cancel;
                return;
            }

            foreach (var detail in SnapEbtRepository.GetEbtEligibleProducts(invoiceDetails))
            {
                // The row values follow the designer's column order, and the include box starts
                // checked.
                int index = productsGrid.Rows.Add(true, detail.Name, SnapEbtRepository.GetProductTotal(detail, ebtProgramSetting).ToString(repository.AmountDecimalFormat));
                // The Tag carries the detail object itself, which GetIncludedProducts reads back.
                productsGrid.Rows[index].Tag = detail;
            }

            // Load is async void, so this await hands control back to the form. The grid is
            // already filled, but the amount and summary below are set only after the card types
            // arrive.
            var cardTypes = await CardTypeRepository.Get();
            var cardType = cardTypes?.ReturnedObjectList?.FirstOrDefault(c => c.CardTypeId == ebtProgramSetting.CardTypeId);
            if (cardType != null)
                cardTypeName = cardType.CardTypeName.Trim();

            // Starts the amount at the full total of the checked rows, which is every eligible
            // line at this point.
            amountTxt.Text = GetIncludedTotal().ToString("0.00");
            RefreshSummary();
            cardNumberTxt.Focus();
        }

        private List<InvoiceDetailTemporary> GetIncludedProducts()
        {
            // Convert.ToBoolean turns an empty cell into false, so such rows are left out.
            return productsGrid.Rows.Cast<DataGridViewRow>()
                .Where(r => Convert.ToBoolean(r.Cells[includeCol.Index].Value))
                .Select(r => (InvoiceDetailTemporary)r.Tag)
                .ToList();
        }

        private decimal GetIncludedTotal() => GetIncludedProducts().Sum(p => SnapEbtRepository.GetProductTotal(p, ebtProgramSetting));

        /// <summary>
        /// A card counts as read only with a non-blank number and a balance above zero.
        /// </summary>
        private bool IsCardRead() => cardNumberTxt.Text.Trim().Length > 0 && GetBalance() > 0;

        private decimal GetBalance()
        {
            // A failed parse leaves 0; for example "abc" gives 0, which makes IsCardRead false.
            decimal.TryParse(balanceTxt.Text.Trim(), out decimal balance);
            return balance;
        }

        private decimal GetAmountToUse()
        {
            decimal.TryParse(amountTxt.Text.Trim(), out decimal amount);
            return amount;
        }

        private void RefreshSummary()
        {
            // Passes the live card state; SetPayment passes true instead because it has already
            // checked the card.
            ebtTotalLbl.Text = "Pago EBT: " + SnapEbtRepository.CalculateTotalEbtPayment(GetIncludedProducts(), ebtProgramSetting, GetAmountToUse(), IsCardRead()).ToString(repository.AmountDecimalFormat);
        }

        private void Inputs_Changed(object sender, EventArgs e)
        {
            // Skips the repository while the setting is null, which is the case before Load sets
            // it or when the lookup found nothing.
            if (ebtProgramSetting != null)
                RefreshSummary();
        }

        private void ProductsGrid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Commits a checkbox click at once so the cell value, and GetIncludedProducts, reflect
            // it without leaving the cell.
            if (productsGrid.IsCurrentCellDirty)
                productsGrid.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void Func_Click(object sender, EventArgs e)
        {
            if (sender == acceptBtn)
                SetPayment();
            else if (sender == cancelBtn || sender == exitButton)
                DialogResult = DialogResult.Cancel;
        }

        private void Func_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Keeps the key from reaching the focused control; End in the same way triggers
                // SetPayment.
                e.SuppressKeyPress = true;
                DialogResult = DialogResult.Cancel;
            }
            else if (e.KeyCode == Keys.End)
            {
                e.SuppressKeyPress = true;
                SetPayment();
            }
        }

        /// <summary>
        /// Checks run in order: card, then lines, then amount, then repository rules, an optional
        /// warning and a confirmation. The invoice lines are written only after all of these pass.
        /// </summary>
        private void SetPayment()
        {
            var includedProducts = GetIncludedProducts();
            decimal balance = GetBalance();
            decimal amountToUse = GetAmountToUse();

            if (!IsCardRead())
            {
                new MessageDialogV2("Tarjeta EBT", "Digite el número de la tarjeta y su balance disponible.", DialogType.Alert).ShowDialog();
                cardNumberTxt.Focus();
                return;
            }

            if (includedProducts.Count == 0)
            {
                new MessageDialogV2("Pago EBT", "Seleccione al menos un producto para pagar con EBT.", DialogType.Alert).ShowDialog();
                return;
            }

            // The amount must lie in (0, balance]. For example, a balance of 50 with an amount of
            // 60 shows the balance message.
            if (amountToUse <= 0 || amountToUse > balance)
            {
                new MessageDialogV2("Monto inválido", amountToUse <= 0 ? "Debe especificar el monto a pagar con EBT." : "El monto a pagar es mayor al balance de la tarjeta.", DialogType.Alert).ShowDialog();
                amountTxt.Focus();
                amountTxt.SelectAll();
                return;
            }

            var (canProceed, errorMessage, warningMessage) = SnapEbtRepository.ValidatePartialPaymentProducts(includedProducts, invoiceDetails, ebtProgramSetting, amountToUse, balance, true);
            if (!canProceed)
            {
                new MessageDialogV2("Pago EBT", errorMessage, DialogType.Alert).ShowDialog();
                return;
            }

            // Goes on only when the cashier picks "Continuar"; any other answer leaves the dialog
            // open with nothing written.
            if (!string.IsNullOrEmpty(warningMessage) && new YesNoDialogV1("Pago EBT", warningMessage, DialogColor.Default, "Cancelar", "Continuar").ShowDialog() != DialogResult.Yes)
                return;

            // Both figures are rounded to cents, away from zero, before they are compared. For
            // example, a total of 12.345 and a payment of 12.345 both become 12.35, so the payment
            // is not partial.
            decimal totalAmount = Math.Round(GetIncludedTotal(), 2, MidpointRounding.AwayFromZero);
            decimal actualPaymentAmount = Math.Round(SnapEbtRepository.CalculateTotalEbtPayment(includedProducts, ebtProgramSetting, amountToUse, true), 2, MidpointRounding.AwayFromZero);
            bool isPartialPayment = actualPaymentAmount < totalAmount;
            string breakdown = SnapEbtRepository.BuildPaymentBreakdown(includedProducts, invoiceDetails, ebtProgramSetting, amountToUse, balance, true);

            if (new YesNoDialogV1("Pago EBT", SnapEbtRepository.BuildConfirmationMessage(totalAmount, actualPaymentAmount, isPartialPayment, breakdown, ebtProgramSetting, balance), DialogColor.Default, "Cancelar", "Procesar").ShowDialog() != DialogResult.Yes)
                return;

            SnapEbtRepository.ProcessPaymentToInvoice(includedProducts, invoiceDetails, ebtProgramSetting, amountToUse, true);

            // Only the last four digits are kept, as the card form takes them.
            string cardNumber = cardNumberTxt.Text.Trim();
            // Math.Max keeps a number shorter than four digits whole; "1234567890" gives "7890".
            paymentDetail = new PaymentDetail("TC", cardNumber.Substring(Math.Max(0, cardNumber.Length - 4)), actualPaymentAmount, "", "", ebtProgramSetting.CardTypeId.ToString(), cardTypeName, "", "", "", decimal.Zero, "", true);

            // Remaining balance is balance minus the paid amount; for example, 50 − 12.35 = 37.65.
            new MessageDialogV2("Pago EBT", SnapEbtRepository.BuildSuccessMessage(includedProducts, invoiceDetails, ebtProgramSetting, totalAmount, actualPaymentAmount, balance - actualPaymentAmount, amountToUse, isPartialPayment, true), DialogType.Success).ShowDialog();

            DialogResult = DialogResult.OK;
        }
    }
}
