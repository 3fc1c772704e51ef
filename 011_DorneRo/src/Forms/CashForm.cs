/*
 * Takes a cash payment in a modal dialog. On load it fetches the currency list, binds it to the
 * grid, builds one radio button per currency, and prefills the cash box. Every edit of the cash
 * box is parsed into cash_amount, rounded to two decimals, and turned into up to six quick-pay
 * bill buttons and a total button. Accept, Enter, End, the total button or a bill button closes
 * the dialog with DialogResult.Yes when the amount is positive, and the caller then reads
 * GetCashAmount. The second tab lets each currency's amount be typed in and keeps a running total
 * over all currencies.
 */
using BusinessLayer;
using BusinessLayer.Repositories.POS;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CustomLibrary.Controls.Custom;
using CustomLibrary.Controls.Dialogs;
using CustomLibrary.Controls.Forms;
using Entities;
using Entities.POS;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace DorneRo.Forms
{
    public partial class CashForm : ToolbarForm
    {
        /// <summary>
        /// Fixed at construction as the outstanding amount plus any cash already given. It is the
        /// default prefill and the value btnCashAmount restores.
        /// </summary>
        private readonly decimal pending_amount;
        /// <summary>
        /// Current cash figure. It is overwritten by each text change and by a bill button, and is
        /// returned by GetCashAmount.
        /// </summary>
        private decimal cash_amount;
        /// <summary>
        /// Rebuilt by SetBills on every text change; entries 0 to 5 back btnCash1 to btnCash6.
        /// </summary>
        private List<decimal> billsToUse;
        /// <summary>
        /// Replaced by SetCurrencies and bound to the grid, so edits to its items show in the grid
        /// after a refresh.
        /// </summary>
        List<Currency> currencies = new List<Currency>();

        /// <summary>
        /// Example: pendingAmount 300 and cashAmount 200 give pending_amount 500 and cash_amount
        /// 200.
        /// </summary>
        public CashForm(decimal pendingAmount, decimal cashAmount)
        {
            InitializeComponent();
            pending_amount = pendingAmount + cashAmount;
            cash_amount = cashAmount;
        }

        /// <summary>
        /// ORs the flag into the base class style so the styles set by the base form are kept.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ClassStyle |= 0x20000; // CS_DROPSHADOW
                return cp;
            }
        }

        /// <summary>
        /// AutoGenerateColumns is turned off so only the three designer columns, bound to Name,
        /// Rate and Amount, appear. Currencies are awaited before the prefill. Setting Text raises
        /// Func_TextChanged, which parses the text and builds the bill buttons. The prefill is
        /// cash_amount when it is positive, otherwise pending_amount.
        /// </summary>
        private async void CashFormV2_Load(object sender, EventArgs e)
        {
            dgvOtherCurrencies.AutoGenerateColumns = false;
            await LoadCurrencies();
            cashAmountTxt.Text = cash_amount > 0 ? 
                cash_amount.ToString(Strings.repository.AmountDecimalFormat) : 
                pending_amount.ToString(Strings.repository.AmountDecimalFormat);
            cashAmountTxt.Focus();
            cashAmountTxt.Select();
        }

        /// <summary>
        /// Setting DialogResult on a modal form closes it.
        /// </summary>
        public void Cancelar()
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Wired to the form and to both text boxes. The sender checks mean that only KeyDown
        /// raised by the form itself acts. Escape cancels, and End and Return both submit the
        /// current cash_amount.
        /// </summary>
        private void Func_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    {
                        if (sender != this) break;
                        e.SuppressKeyPress = true;
                        Cancelar();
                    }
                    break;
                case Keys.End:
                    {
                        if (sender != this) break;
                        e.SuppressKeyPress = true;
                        SetPayment(cash_amount);
                    }
                    break;
                case Keys.Return:
                    {
                        if (sender != this) break;
                        e.SuppressKeyPress = true;
                        SetPayment(cash_amount);
                    }
                    break;
            }
        }

        /// <summary>
        /// The parameter hides the field. Zero or a negative amount returns and leaves the dialog
        /// open. Any positive amount closes it with Yes, and no comparison with pending_amount is
        /// made here.
        /// </summary>
        public void SetPayment(decimal cash_amount)
        {
            if (cash_amount <= 0) return;

            DialogResult = DialogResult.Yes;
        }

        /// <summary>
        /// Shows the error dialog first, then puts the error icon and text on cashAmountTxt.
        /// </summary>
        public void InvalidAmount()
        {
            new MessageDialogV1(Strings.repository.InvalidAmountTittle,
                Strings.repository.InvalidCashAmount, DialogType.Error, null, true).ShowDialog();
            requiredFieldsErrorProvider.SetError(
                cashAmountTxt, Strings.repository.InvalidAmount);
        }

        public void NotEnoughCash()
        {
            new MessageDialogV1(Strings.repository.NotEnoughCashTittle,
                Strings.repository.NotEnoughCashMessage, DialogType.Error, null, true).ShowDialog();
            requiredFieldsErrorProvider.SetError(
                cashAmountTxt, Strings.repository.InvalidAmount);
        }

        /// <summary>
        /// Dispatches on the identity of the clicked control, and the first match returns.
        /// btnCashAmount only rewrites the text, which recalculates through Func_TextChanged, while
        /// the bill buttons submit at once.
        /// </summary>
        private void Func_Click(object sender, EventArgs e)
        {
            if (sender == exitButton)
            {
                Cancelar();
                return;
            }

            if (sender == cancelBtn)
            {
                Cancelar();
                return;
            }

            if (sender == acceptBtn)
            {
                SetPayment(cash_amount);
                return;
            }

            if (sender == ucNumericKeyBoard1.btnEnter)
            {
                SetPayment(cash_amount);
                return;
            }

            if (sender == btnCashAmount)
            {
                cashAmountTxt.Text = pending_amount.ToString(Strings.repository.ZeroAmount);
                return;
            }

            // The count check guards the index. For example, with two bills btnCash3 to btnCash6
            // do nothing. A chosen bill replaces cash_amount, so the caller gets the bill value
            // and not the typed amount.
            if (sender == btnCash1)
            {
                if (billsToUse.Count > 0)
                {
                    cash_amount = billsToUse[0];
                    SetPayment(cash_amount);
                }
                return;
            }

            if (sender == btnCash2)
            {
                if (billsToUse.Count > 1)
                {
                    cash_amount = billsToUse[1];
                    SetPayment(cash_amount);
                }
                return;
            }

            if (sender == btnCash3)
            {
                if (billsToUse.Count > 2)
                {
                    cash_amount = billsToUse[2];
                    SetPayment(cash_amount);
                }
                return;
            }

            if (sender == btnCash4)
            {
                if (billsToUse.Count > 3)
                {
                    cash_amount = billsToUse[3];
                    SetPayment(cash_amount);
                }
                return;
            }

            if (sender == btnCash5)
            {
                if (billsToUse.Count > 4)
                {
                    cash_amount = billsToUse[4];
                    SetPayment(cash_amount);
                }
                return;
            }

            if (sender == btnCash6)
            {
                if (billsToUse.Count > 5)
                {
                    cash_amount = billsToUse[5];
                    SetPayment(cash_amount);
                }
                return;
            }

            // Submits the typed and rounded amount as it stands.
            if (sender == btnCashTotal)
            {
                if (cash_amount > 0)
                {
                    SetPayment(cash_amount);
                }
                return;
            }
        }

        /// <summary>
        /// The caret is moved to the end so the next typed or keypad digits append. If TryParse
        /// fails, its out argument leaves cash_amount at 0. Rounding away from zero turns 12.345
        /// into 12.35 and 12.335 into 12.34. An empty box gives 0, which disables every bill
        /// button.
        /// </summary>
        private void Func_TextChanged(object sender, EventArgs e)
        {
            if (sender == cashAmountTxt)
            {
                if (cashAmountTxt.Text.Length > 0)
                {
                    cashAmountTxt.Select(cashAmountTxt.Text.Length, 0);
                    decimal.TryParse(cashAmountTxt.Text.ToString().Trim(), out cash_amount);
                    cash_amount = Math.Round(cash_amount, 2, MidpointRounding.AwayFromZero);
                }
                else
                {
                    cash_amount = 0;
                }
                SetBills(cash_amount);
            }
        }

        /// <summary>
        /// Clears first so buttons left from an earlier amount do not linger. Buttons are enabled
        /// only for a positive amount, and the nested count checks fill btnCash1 upward, one button
        /// per available bill, up to six. The total button uses AmountDecimalFormat while the bills
        /// use AmountFormat. billsToUse is still reassigned when the amount is zero.
        /// </summary>
        public void SetBills(decimal cash_amount)
        {
            ClearBillsButtons();
            billsToUse = BusinessLayer.Utilities.BillsToUse(cash_amount, "");
            if (cash_amount > 0)
            {
                btnCashTotal.Enabled = true;
                btnCashTotal.Text = "$" + cash_amount.ToString(Strings.repository.AmountDecimalFormat);
                if (billsToUse.Count > 0)
                {
                    btnCash1.Enabled = true;
                    btnCash1.Text = "$" + billsToUse[0].ToString(Strings.repository.AmountFormat);
                    if (billsToUse.Count > 1)
                    {
                        btnCash2.Enabled = true;
                        btnCash2.Text = "$" + billsToUse[1].ToString(Strings.repository.AmountFormat);
                    }
                    if (billsToUse.Count > 2)
                    {
                        btnCash3.Enabled = true;
                        btnCash3.Text = "$" + billsToUse[2].ToString(Strings.repository.AmountFormat);
                    }
                    if (billsToUse.Count > 3)
                    {
                        btnCash4.Enabled = true;
                        btnCash4.Text = "$" + billsToUse[3].ToString(Strings.repository.AmountFormat);
                    }
                    if (billsToUse.Count > 4)
                    {
                        btnCash5.Enabled = true;
                        btnCash5.Text = "$" + billsToUse[4].ToString(Strings.repository.AmountFormat);
                    }
                    if (billsToUse.Count > 5)
                    {
                        btnCash6.Enabled = true;
                        btnCash6.Text = "$" + billsToUse[5].ToString(Strings.repository.AmountFormat);
                    }
                }
            }
        }

        /// <summary>
        /// Disables and blanks all seven quick-pay buttons, including the total.
        /// </summary>
        public void ClearBillsButtons()
        {
            btnCash1.Enabled = false;
            btnCash2.Enabled = false;
            btnCash3.Enabled = false;
            btnCash4.Enabled = false;
            btnCash5.Enabled = false;
            btnCash6.Enabled = false;
            btnCashTotal.Enabled = false;

            btnCash1.Text = "";
            btnCash2.Text = "";
            btnCash3.Text = "";
            btnCash4.Text = "";
            btnCash5.Text = "";
            btnCash6.Text = "";
            btnCashTotal.Text = "";
        }

        /// <summary>
        /// Reflects the last text edit or bill click; read after the dialog returns Yes.
        /// </summary>
        public decimal GetCashAmount()
        {
            return cash_amount;
        }

        /// <summary>
        /// An error response or an exception shows a dialog and returns without touching the grid
        /// or panel. Because Load awaits this method, the cash prefill still runs afterward.
        /// </summary>
        private async Task LoadCurrencies()
        {
            try
            {
                Response<Currency> response = await CurrencyRepository.GetWithDop();
                if (response.Error)
                {
                    new MessageDialogV2(
                        Strings.repository.UnexpectedErrorTittle, response.ResponseError.Message, DialogType.Alert,
                        response.ResponseError.Exception, null, true).ShowDialog();
                    return;
                }
                SetCurrencies(response.ReturnedObjectList);
            }
            catch (Exception ex)
            {
                new MessageDialogV2(
                   Strings.repository.UnexpectedErrorTittle, ex.Message ?? "", DialogType.Alert,
                   ex, Properties.Resources.ic_error_white_96, true).ShowDialog();
                return;
            }
        }

        /// <summary>
        /// Stores the list, binds the grid and computes the total before building the buttons. Each
        /// button's Tag holds the trimmed currency code that GetSelectedCurrency matches on. The
        /// currency coded RD starts checked and shows no rate; the others show their rate to two
        /// decimals.
        /// </summary>
        private void SetCurrencies(List<Currency> currencies)
        {
            this.currencies = currencies;
            FillGrid();
            SetCurrencyTotal();

            foreach(Currency c in currencies)
            {
                cRadioButton btn = new cRadioButton
                {
                    Font = new System.Drawing.Font("Century Gothic", 10F, System.Drawing.FontStyle.Regular),
                    Size = new System.Drawing.Size(60, 60),
                    Text = c.ShortDescription.Trim() + "\n" + (c.CurrencyCode.Equals("RD") ? "" : c.Rate.ToString("0.00")),
                    Tag = c.CurrencyCode.Trim(),
                };
                if (c.CurrencyCode.Equals("RD"))
                {
                    btn.Checked = true;
                }
                btn.Click += Currency_Click;
                currencyPanel.Controls.Add(btn);
            }
        }

        /// <summary>
        /// Clearing DataSource before reassigning forces the grid to rebind even when the same list
        /// instance is set again.
        /// </summary>
        private void FillGrid()
        {
            dgvOtherCurrencies.DataSource = null;
            dgvOtherCurrencies.DataSource = currencies;
            (dgvOtherCurrencies.BindingContext[dgvOtherCurrencies.DataSource] as CurrencyManager).Refresh();
        }

        private void Currency_Click(object sender, EventArgs e)
        {
            SetCurrency();
        }

        /// <summary>
        /// Copies the selected currency's stored Amount into the input box, or 0.00 when nothing
        /// matches.
        /// </summary>
        private void SetCurrency()
        {
            Currency currency = GetSelectedCurrency();
            if (currency != null)
                currencyAmountTxt.Text = currency.Amount.ToString("0.00");
            else
                currencyAmountTxt.Text = "0.00";
        }

        /// <summary>
        /// Scans every child of the panel, so if more than one were checked the last one wins. The
        /// match is an exact, case-sensitive comparison of the trimmed code with the Tag.
        /// </summary>
        private Currency GetSelectedCurrency()
        {
            Currency selectedCurrency = null;
            foreach (Control control in currencyPanel.Controls)
            {
                RadioButton btn = (control as RadioButton);
                if (btn.Checked)
                {
                    selectedCurrency = currencies.Where(c => c.CurrencyCode.Trim().Equals(btn.Tag.ToString())).FirstOrDefault();
                }
            }
            return selectedCurrency;
        }

        private void cPrimaryButton1_Click(object sender, EventArgs e)
        {
            SetCurrencyAmount();
        }

        /// <summary>
        /// With no selection or unparsable text it returns silently. The amount is written onto the
        /// list item itself, the same object the grid is bound to, so refreshing the
        /// CurrencyManager shows it before the total is recomputed.
        /// </summary>
        private void SetCurrencyAmount()
        {
            Currency currency = GetSelectedCurrency();
            if (currency == null)
            {
                return;
            }

            decimal parsedAmount;
            if (!decimal.TryParse(currencyAmountTxt.Text.ToString().Trim(), out parsedAmount))
            {
                return;
            }
            currency.Amount = parsedAmount;
            (dgvOtherCurrencies.BindingContext[dgvOtherCurrencies.DataSource] as CurrencyManager).Refresh();

            SetCurrencyTotal();
        }

        /// <summary>
        /// Sums each currency's Total, not its Amount. For example, totals of 100 and 58.5 give "$
        /// 158.50", and an empty list gives "$ 0.00".
        /// </summary>
        private void SetCurrencyTotal()
        {
            decimal amount = 0;
            foreach(Currency c in currencies)
            {
                amount += c.Total;
            }
            currencyTotalLbl.Text = "$ " + amount.ToString("0.00");
        }
    }
}
