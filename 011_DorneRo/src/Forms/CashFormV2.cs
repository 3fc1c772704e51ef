/*
 * Runs a modal dialog where the amount owed can be paid in cash across several currencies. On load
 * it adds one radio button per currency to the panel, restores each currency's amount from the
 * temporary invoice, and selects any currency flagged as functional. Selecting a currency shows
 * the remaining balance converted into it and fills the quick-entry bill buttons. Typing an
 * amount, pressing Enter, or clicking a bill replaces that currency's amount and recomputes the
 * converted total and change. Accept closes with Yes only when some amount is positive; the caller
 * then reads cash_total, cashback and GetCurrencies.
 */
using BusinessLayer;
using BusinessLayer.Repositories.POS;
using CustomLibrary.Controls.Dialogs;
using Entities.POS;
using DorneRo.Properties;
using DorneRo.Strings;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DorneRo.Forms;

public class CashFormV2 : CustomLibrary.Controls.Forms.ToolbarForm
{
    /// <summary>
    /// The amount this dialog must cover, in the functional currency. The pending balance plus the
    /// cash amount passed in are fixed here at construction.
    /// </summary>
    private readonly decimal pending_amount;
    /// <summary>
    /// Holds the remaining balance converted into the currently selected currency, not the
    /// functional one. SetCurrency sets it, and the total button enters it.
    /// </summary>
    private decimal pending_amount_functional_currency;
    /// <summary>
    /// Stays null until SetBills first runs. BtnBill_Click guards each index against its Count.
    /// </summary>
    private List<decimal> billsToUse;
    /// <summary>
    /// Public results read by the caller after the dialog closes, both in the functional currency.
    /// cashback is negative while the cash falls short.
    /// </summary>
    public decimal cash_total;
    public decimal cashback;
    private System.ComponentModel.IContainer components;
    private CustomLibrary.Controls.Custom.cLabel pendingAmountLbl;
    private FlowLayoutPanel currencyPanel;
    private CustomLibrary.Controls.Custom.cPrimaryButton acceptBtn;
    private CustomLibrary.Controls.Custom.cSecundaryButton cancelBtn;
    private CustomLibrary.Controls.Custom.cLabel amountToPayLlb;
    private CustomLibrary.User.ucNumericKeyBoard ucNumericKeyBoard1;
    private CustomLibrary.Controls.Custom.cTextBoxNumeric amountTxt;
    private CustomLibrary.Controls.Custom.cButton btnCash3;
    private CustomLibrary.Controls.Custom.cButton btnCash2;
    private CustomLibrary.Controls.Custom.cButton btnCash4;
    private CustomLibrary.Controls.Custom.cButton btnCash6;
    private CustomLibrary.Controls.Custom.cButton btnCash5;
    private CustomLibrary.Controls.Custom.cButton btnCashTotal;
    private CustomLibrary.Controls.Custom.cButton btnCash1;
    private CustomLibrary.Controls.Custom.cLabel cashTotalLbl;
    private CustomLibrary.Controls.Custom.cLabel cashbackLbl;

    protected override CreateParams CreateParams
    {
        get
        {
            // Starts from the base parameters so the inherited styles are kept, and ORs one more
            // class-style flag onto them.
            CreateParams createParams = base.CreateParams;
            createParams.ClassStyle |= 131072;
            return createParams;
        }
    }

    private List<Currency> currencies = new List<Currency>();

    public CashFormV2(decimal pendingAmount, decimal cashAmount)
    {
        InitializeComponent();
        // For example, pendingAmount 700 and cashAmount 300 give a target of 1000.
        pending_amount = pendingAmount + cashAmount;
    }

    private void CashFormV2_Load(object sender, EventArgs eventArgs)
    {
        // The keypad's Enter commits the typed amount the same way the Enter key in amountTxt
        // does.
        ucNumericKeyBoard1.btnEnter.Click += delegate
        {
            SetCurrencyAmount();
        };
        SetCurrencies(AppRepository.currencies);
        pendingAmountLbl.Text = AppRepository.functionalCurrency.Symbol + "$" + pending_amount.ToString(repository.AmountDecimalFormat);
        amountTxt.Focus();
        amountTxt.Select();
    }

    public void Cancelar()
    {
        // Setting DialogResult on a modal form closes it. The currency amounts keep whatever
        // values were entered.
        DialogResult = DialogResult.Cancel;
    }

    private void SetCurrencies(List<Currency> currencies)
    {
        try
        {
            // Both names refer to the same list object, and Currency must be a class for the
            // Amount assignment below to compile. So amounts set in this form live on the objects
            // in AppRepository.currencies.
            this.currencies = currencies;
            foreach (Currency currency in currencies)
            {
                // Codes are trimmed on both sides before comparing. A null currency list or no
                // matching code restores 0.
                currency.Amount = AppRepository.invoiceHeaderTemporary.Currencies?.FirstOrDefault((Currency c) => c.CurrencyCode.Trim().Equals(currency.CurrencyCode.Trim()))?.Amount ?? 0m;
                CustomLibrary.Controls.Custom.cRadioButton cRadioButton = new CustomLibrary.Controls.Custom.cRadioButton
                {
                    Font = new System.Drawing.Font("Microsoft Sans Serif", 8f, System.Drawing.FontStyle.Regular),
                    Size = new System.Drawing.Size(60, 60),
                    Text = currency.ShortDescription.Trim() + "\n" + (currency.FunctionalCurrency ? "" : currency.Rate.ToString("0.00")),
                    Tag = currency.CurrencyCode.Trim(),
                    ForeColor = System.Drawing.Color.White
                };
                cRadioButton.Click += delegate
                {
                    SetCurrency();
                };
                currencyPanel.Controls.Add(cRadioButton);
                if (currency.FunctionalCurrency)
                {
                    cRadioButton.Checked = true;
                    // At this point cash_total still holds its value from before this load, hence
                    // the second SetCurrency call after the total is computed.
                    SetCurrency();
                }
            }
            // The total is computed once every restored amount is in place, and the selected
            // currency's amount to pay again from it.
            SetCashTotal();
            SetCurrency();
        }
        catch (Exception exc)
        {
            new MessageDialogV2(repository.UnexpectedErrorTittle, exc.Message, DialogType.Error, exc, Resources.ic_error_white_96, true).ShowDialog();
        }
    }

    private void CancelBtn_Click(object sender, EventArgs e)
    {
        Cancelar();
    }

    private void ExitButton_Click(object sender, EventArgs e)
    {
        Cancelar();
    }

    private void SetCashTotal()
    {
        cash_total = 0m;
        cashback = 0m;
        foreach (Currency currency in currencies)
        {
            // Every amount is converted into the functional currency before summing, so mixed
            // currencies add up in one unit.
            cash_total += CurrencyRepository.CurrencyConverter(currency.Amount, currency, AppRepository.functionalCurrency);
        }
        cashback = cash_total - pending_amount;
        cashTotalLbl.Text = "Efectivo: " + AppRepository.functionalCurrency.Symbol + "$" + cash_total.ToString(repository.AmountDecimalFormat);
        // For example, pending 1000 and cash 1200 show 200. While cash is short the negative value
        // is replaced by 0.00 and the label hidden.
        cashbackLbl.Text = "Devuelta: - " + AppRepository.functionalCurrency.Symbol + "$" + ((cashback < 0m) ? "0.00" : cashback.ToString(repository.AmountDecimalFormat));
        cashbackLbl.Visible = cashback > 0m;
    }

    private void SetCurrencyAmount()
    {
        Currency selectedCurrency = GetSelectedCurrency();
        if (selectedCurrency != null)
        {
            // The parsed value replaces the currency's amount; it is not added to it. Empty or
            // non-numeric text leaves the amount as it was.
            decimal parsedAmount;
            if (!decimal.TryParse(amountTxt.Text.ToString().Trim(), out parsedAmount))
            {
                return;
            }
            selectedCurrency.Amount = parsedAmount;
            SetCashTotal();
        }
    }

    private Currency GetSelectedCurrency()
    {
        Currency result = null;
        foreach (Control control in currencyPanel.Controls)
        {
            // Only the radio buttons added in SetCurrencies are expected here, since the cast
            // result is used without a null check. If several were checked, the last one would
            // win.
            RadioButton radioButton = control as RadioButton;
            if (radioButton.Checked)
            {
                result = currencies.Where((Currency c) => c.CurrencyCode.Trim().Equals(radioButton.Tag.ToString())).FirstOrDefault();
            }
        }
        return result;
    }

    private void AmountTxt_KeyDown(object sender, KeyEventArgs e)
    {
        // SuppressKeyPress keeps the Enter key from reaching the text box after the amount is
        // committed.
        if (e.KeyCode == Keys.Return)
        {
            e.SuppressKeyPress = true;
            SetCurrencyAmount();
        }
    }

    private void SetCurrency()
    {
        // The bill buttons start disabled and blank, and only the branches below re-enable the
        // ones that apply.
        ClearBillsButtons();
        Currency selectedCurrency = GetSelectedCurrency();
        if (selectedCurrency != null)
        {
            // This is the remaining balance, converted from the functional currency into the
            // selected one. It is negative once the cash exceeds what is owed. The selected
            // currency's own amount is left out of the cash, since a new amount replaces it.
            decimal other_cash = cash_total - CurrencyRepository.CurrencyConverter(selectedCurrency.Amount, selectedCurrency, AppRepository.functionalCurrency);
            // For example, pending 1000 with 400 of other cash leaves 600 in the functional
            // currency, which is then converted into the selected currency.
            pending_amount_functional_currency = CurrencyRepository.CurrencyConverter(pending_amount - other_cash, AppRepository.functionalCurrency, selectedCurrency);
            string text = "Monto a pagar en " + selectedCurrency.ShortDescription.Trim();
            text += ((!AppRepository.functionalCurrency.CurrencyCode.Trim().Equals(selectedCurrency.CurrencyCode.Trim()))
                ? " (" + selectedCurrency.Symbol.Trim() + "$" + pending_amount_functional_currency.ToString(repository.AmountDecimalFormat) + ")"
                : string.Empty);
            amountToPayLlb.Text = text;
            // The box shows the selected currency's current amount, so re-entering a value edits
            // it rather than adding to it.
            amountTxt.Text = selectedCurrency.Amount.ToString("0.00");
            if (selectedCurrency.ShortDescription.Trim().Equals("DOP") || selectedCurrency.ShortDescription.Trim().Equals("USD") || selectedCurrency.ShortDescription.Trim().Equals("EUR"))
            {
                // Bill suggestions are offered only for these three short descriptions. Any other
                // currency gets just the total button.
                SetBills(pending_amount_functional_currency, selectedCurrency.ShortDescription.Trim());
            }
            else
            {
                // This remainder stays in the functional currency, unconverted, and the button
                // appears only while it is positive.
                decimal num = pending_amount - other_cash;
                if (num > 0m)
                {
                    btnCashTotal.Enabled = true;
                    btnCashTotal.Text = "$" + num.ToString(repository.AmountDecimalFormat);
                }
            }
        }
        else
        {
            amountToPayLlb.Text = "Monto a pagar";
            amountTxt.Text = "0.00";
        }
        amountTxt.Focus();
        amountTxt.Select();
    }

    private void AcceptBtn_Click(object sender, EventArgs e)
    {
        SetPayment();
    }

    private void SetPayment()
    {
        // With no positive amount the form stays open and shows no message.
        if (GetCashAmount() > 0m)
        {
            DialogResult = DialogResult.Yes;
        }
    }

    public decimal GetCashAmount()
    {
        // Sums each positive Amount as stored on its currency, with no conversion applied.
        return currencies.Where((Currency c) => c.Amount > 0m).Sum((Currency b) => b.Amount);
    }

    public List<Currency> GetCurrencies()
    {
        // Zero and negative amounts are dropped, so the caller receives only the currencies
        // actually used.
        return currencies.Where((Currency c) => c.Amount > 0m).ToList();
    }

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

    public void SetBills(decimal amount, string currency)
    {
        // The list is replaced before the amount check, so a later bill click never reads bills
        // from a previously selected currency.
        billsToUse = BusinessLayer.Utilities.BillsToUse(amount, currency);
        if (amount <= 0m)
        {
            return;
        }
        // The total button offers the full remaining balance in the selected currency, as
        // formatted by AmountDecimalFormat.
        btnCashTotal.Enabled = true;
        btnCashTotal.Text = "$" + amount.ToString(repository.AmountDecimalFormat);
        if (billsToUse.Count <= 0)
        {
            return;
        }
        // At most the first six suggested bills get a button, and any further entries are ignored.
        btnCash1.Enabled = true;
        btnCash1.Text = "$" + billsToUse[0].ToString(repository.AmountFormat);
        if (billsToUse.Count > 1)
        {
            btnCash2.Enabled = true;
            btnCash2.Text = "$" + billsToUse[1].ToString(repository.AmountFormat);
        }
        if (billsToUse.Count > 2)
        {
            btnCash3.Enabled = true;
            btnCash3.Text = "$" + billsToUse[2].ToString(repository.AmountFormat);
        }
        if (billsToUse.Count > 3)
        {
            btnCash4.Enabled = true;
            btnCash4.Text = "$" + billsToUse[3].ToString(repository.AmountFormat);
        }
        if (billsToUse.Count > 4)
        {
            btnCash5.Enabled = true;
            btnCash5.Text = "$" + billsToUse[4].ToString(repository.AmountFormat);
        }
        if (billsToUse.Count > 5)
        {
            btnCash6.Enabled = true;
            btnCash6.Text = "$" + billsToUse[5].ToString(repository.AmountFormat);
        }
    }

    private void BtnBill_Click(object sender, EventArgs e)
    {
        if (sender == btnCash1)
        {
            if (billsToUse.Count > 0)
            {
                // The bill value goes through the text box and SetCurrencyAmount, so it replaces
                // the amount exactly as a typed value would.
                amountTxt.Text = billsToUse[0].ToString(repository.AmountDecimalFormat);
                SetCurrencyAmount();
            }
        }
        else if (sender == btnCash2)
        {
            if (billsToUse.Count > 1)
            {
                amountTxt.Text = billsToUse[1].ToString(repository.AmountDecimalFormat);
                SetCurrencyAmount();
            }
        }
        else if (sender == btnCash3)
        {
            if (billsToUse.Count > 2)
            {
                amountTxt.Text = billsToUse[2].ToString(repository.AmountDecimalFormat);
                SetCurrencyAmount();
            }
        }
        else if (sender == btnCash4)
        {
            if (billsToUse.Count > 3)
            {
                amountTxt.Text = billsToUse[3].ToString(repository.AmountDecimalFormat);
                SetCurrencyAmount();
            }
        }
        else if (sender == btnCash5)
        {
            if (billsToUse.Count > 4)
            {
                amountTxt.Text = billsToUse[4].ToString(repository.AmountDecimalFormat);
                SetCurrencyAmount();
            }
        }
        else if (sender == btnCash6)
        {
            if (billsToUse.Count > 5)
            {
                amountTxt.Text = billsToUse[5].ToString(repository.AmountDecimalFormat);
                SetCurrencyAmount();
            }
        }
        else if (sender == btnCashTotal && pending_amount_functional_currency > 0m)
        {
            amountTxt.Text = pending_amount_functional_currency.ToString(repository.AmountDecimalFormat);
            SetCurrencyAmount();
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer-style layout. exitButton and lblTitle are not declared here and come from
    /// ToolbarForm. All seven bill buttons share BtnBill_Click, and both exit and cancel lead to
    /// Cancelar. Each SetChildIndex(…, 0) moves a control to the front, so cashbackLbl ends topmost
    /// and the inherited controls sit behind.
    /// </summary>
    private void InitializeComponent()
    {
        pendingAmountLbl = new CustomLibrary.Controls.Custom.cLabel();
        currencyPanel = new FlowLayoutPanel();
        acceptBtn = new CustomLibrary.Controls.Custom.cPrimaryButton();
        cancelBtn = new CustomLibrary.Controls.Custom.cSecundaryButton();
        amountToPayLlb = new CustomLibrary.Controls.Custom.cLabel();
        ucNumericKeyBoard1 = new CustomLibrary.User.ucNumericKeyBoard();
        amountTxt = new CustomLibrary.Controls.Custom.cTextBoxNumeric();
        btnCash3 = new CustomLibrary.Controls.Custom.cButton();
        btnCash2 = new CustomLibrary.Controls.Custom.cButton();
        btnCash4 = new CustomLibrary.Controls.Custom.cButton();
        btnCash6 = new CustomLibrary.Controls.Custom.cButton();
        btnCash5 = new CustomLibrary.Controls.Custom.cButton();
        btnCashTotal = new CustomLibrary.Controls.Custom.cButton();
        btnCash1 = new CustomLibrary.Controls.Custom.cButton();
        cashTotalLbl = new CustomLibrary.Controls.Custom.cLabel();
        cashbackLbl = new CustomLibrary.Controls.Custom.cLabel();
        SuspendLayout();

        // exitButton
        exitButton.Anchor = AnchorStyles.Top | AnchorStyles.Left;
        exitButton.Dock = DockStyle.Right;
        exitButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(120, 144, 156);
        exitButton.FlatAppearance.BorderSize = 0;
        exitButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
        exitButton.Location = new System.Drawing.Point(609, 0);
        exitButton.Size = new System.Drawing.Size(37, 37);
        exitButton.Click += ExitButton_Click;

        // lblTitle
        lblTitle.Size = new System.Drawing.Size(106, 21);
        lblTitle.Text = "ToolbarForm";

        // pendingAmountLbl
        pendingAmountLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25f, System.Drawing.FontStyle.Bold);
        pendingAmountLbl.ForeColor = System.Drawing.Color.Green;
        pendingAmountLbl.ImeMode = ImeMode.NoControl;
        pendingAmountLbl.Location = new System.Drawing.Point(12, 40);
        pendingAmountLbl.Name = "pendingAmountLbl";
        pendingAmountLbl.Size = new System.Drawing.Size(622, 33);
        pendingAmountLbl.TabIndex = 189;
        pendingAmountLbl.Text = "$0.00";
        pendingAmountLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

        // currencyPanel
        currencyPanel.BackColor = System.Drawing.Color.White;
        currencyPanel.BorderStyle = BorderStyle.FixedSingle;
        currencyPanel.Location = new System.Drawing.Point(12, 76);
        currencyPanel.Name = "currencyPanel";
        currencyPanel.Size = new System.Drawing.Size(622, 70);
        currencyPanel.TabIndex = 224;

        // acceptBtn
        acceptBtn.BackColor = System.Drawing.Color.FromArgb(0, 150, 136);
        acceptBtn.FlatAppearance.BorderSize = 0;
        acceptBtn.FlatStyle = FlatStyle.Flat;
        acceptBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f);
        acceptBtn.ForeColor = System.Drawing.Color.White;
        acceptBtn.ImeMode = ImeMode.NoControl;
        acceptBtn.Location = new System.Drawing.Point(158, 526);
        acceptBtn.Name = "acceptBtn";
        acceptBtn.Size = new System.Drawing.Size(163, 50);
        acceptBtn.TabIndex = 225;
        acceptBtn.Text = "Aceptar";
        acceptBtn.UseVisualStyleBackColor = false;
        acceptBtn.Click += AcceptBtn_Click;

        // cancelBtn
        cancelBtn.BackColor = System.Drawing.Color.White;
        cancelBtn.FlatStyle = FlatStyle.Flat;
        cancelBtn.focusable = false;
        cancelBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f);
        cancelBtn.ForeColor = System.Drawing.Color.IndianRed;
        cancelBtn.ImeMode = ImeMode.NoControl;
        cancelBtn.Location = new System.Drawing.Point(327, 526);
        cancelBtn.Name = "cancelBtn";
        cancelBtn.Size = new System.Drawing.Size(163, 50);
        cancelBtn.TabIndex = 226;
        cancelBtn.Text = "Cancelar";
        cancelBtn.UseVisualStyleBackColor = false;
        cancelBtn.Click += CancelBtn_Click;

        // amountToPayLlb
        amountToPayLlb.AutoSize = true;
        amountToPayLlb.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f);
        amountToPayLlb.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
        amountToPayLlb.ImeMode = ImeMode.NoControl;
        amountToPayLlb.Location = new System.Drawing.Point(12, 149);
        amountToPayLlb.Name = "amountToPayLlb";
        amountToPayLlb.Size = new System.Drawing.Size(112, 20);
        amountToPayLlb.TabIndex = 227;
        amountToPayLlb.Text = "Monto a pagar";
        amountToPayLlb.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

        // ucNumericKeyBoard1
        ucNumericKeyBoard1.Button_Color = System.Drawing.Color.FromArgb(0, 150, 136);
        ucNumericKeyBoard1.Button_Color_BS = System.Drawing.Color.FromArgb(0, 150, 136);
        ucNumericKeyBoard1.Button_Color_Enter = System.Drawing.Color.FromArgb(0, 150, 136);
        ucNumericKeyBoard1.Button_FlatStyle = FlatStyle.Flat;
        ucNumericKeyBoard1.Button_Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        ucNumericKeyBoard1.Button_ForeColor = System.Drawing.Color.White;
        ucNumericKeyBoard1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
        ucNumericKeyBoard1.Location = new System.Drawing.Point(16, 215);
        ucNumericKeyBoard1.Name = "ucNumericKeyBoard1";
        ucNumericKeyBoard1.Size = new System.Drawing.Size(300, 300);
        ucNumericKeyBoard1.TabIndex = 229;
        ucNumericKeyBoard1.UseDecimal = true;

        // amountTxt
        amountTxt.BackColor = System.Drawing.Color.White;
        amountTxt.BorderStyle = BorderStyle.FixedSingle;
        amountTxt.CharacterCasing = CharacterCasing.Upper;
        amountTxt.Font = new System.Drawing.Font("Microsoft Sans Serif", 18f);
        amountTxt.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
        amountTxt.Location = new System.Drawing.Point(16, 173);
        amountTxt.Name = "amountTxt";
        ((CustomLibrary.Controls.Custom.cTextBox)amountTxt).PlaceHolderText = null;
        amountTxt.Size = new System.Drawing.Size(300, 35);
        amountTxt.TabIndex = 228;
        ((CustomLibrary.Controls.Custom.cTextBox)amountTxt).TabOnEnter = false;
        amountTxt.Text = "0.00";
        amountTxt.TextAlign = HorizontalAlignment.Right;
        amountTxt.UseDecimal = false;
        ((CustomLibrary.Controls.Custom.cTextBox)amountTxt).Validated = false;
        amountTxt.KeyDown += AmountTxt_KeyDown;

        // btnCash3
        btnCash3.BackColor = System.Drawing.Color.FromArgb(56, 142, 60);
        btnCash3.BackgroundImageLayout = ImageLayout.Stretch;
        btnCash3.Cursor = Cursors.Hand;
        btnCash3.Enabled = false;
        btnCash3.FlatStyle = FlatStyle.Flat;
        btnCash3.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25f);
        btnCash3.ForeColor = System.Drawing.Color.White;
        btnCash3.ImeMode = ImeMode.NoControl;
        btnCash3.Location = new System.Drawing.Point(322, 293);
        btnCash3.Margin = new Padding(3, 4, 3, 4);
        btnCash3.Name = "btnCash3";
        btnCash3.Size = new System.Drawing.Size(150, 70);
        btnCash3.TabIndex = 231;
        btnCash3.UseVisualStyleBackColor = false;
        btnCash3.Click += BtnBill_Click;

        // btnCash2
        btnCash2.BackColor = System.Drawing.Color.FromArgb(56, 142, 60);
        btnCash2.BackgroundImageLayout = ImageLayout.Stretch;
        btnCash2.Cursor = Cursors.Hand;
        btnCash2.Enabled = false;
        btnCash2.FlatStyle = FlatStyle.Flat;
        btnCash2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25f);
        btnCash2.ForeColor = System.Drawing.Color.White;
        btnCash2.ImeMode = ImeMode.NoControl;
        btnCash2.Location = new System.Drawing.Point(478, 215);
        btnCash2.Margin = new Padding(3, 4, 3, 4);
        btnCash2.Name = "btnCash2";
        btnCash2.Size = new System.Drawing.Size(150, 70);
        btnCash2.TabIndex = 232;
        btnCash2.UseVisualStyleBackColor = false;
        btnCash2.Click += BtnBill_Click;

        // btnCash4
        btnCash4.BackColor = System.Drawing.Color.FromArgb(56, 142, 60);
        btnCash4.BackgroundImageLayout = ImageLayout.Stretch;
        btnCash4.Cursor = Cursors.Hand;
        btnCash4.Enabled = false;
        btnCash4.FlatStyle = FlatStyle.Flat;
        btnCash4.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25f);
        btnCash4.ForeColor = System.Drawing.Color.White;
        btnCash4.ImeMode = ImeMode.NoControl;
        btnCash4.Location = new System.Drawing.Point(478, 293);
        btnCash4.Margin = new Padding(3, 4, 3, 4);
        btnCash4.Name = "btnCash4";
        btnCash4.Size = new System.Drawing.Size(150, 70);
        btnCash4.TabIndex = 233;
        btnCash4.UseVisualStyleBackColor = false;
        btnCash4.Click += BtnBill_Click;

        // btnCash6
        btnCash6.BackColor = System.Drawing.Color.FromArgb(56, 142, 60);
        btnCash6.BackgroundImageLayout = ImageLayout.Stretch;
        btnCash6.Cursor = Cursors.Hand;
        btnCash6.Enabled = false;
        btnCash6.FlatStyle = FlatStyle.Flat;
        btnCash6.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25f);
        btnCash6.ForeColor = System.Drawing.Color.White;
        btnCash6.ImeMode = ImeMode.NoControl;
        btnCash6.Location = new System.Drawing.Point(478, 371);
        btnCash6.Margin = new Padding(3, 4, 3, 4);
        btnCash6.Name = "btnCash6";
        btnCash6.Size = new System.Drawing.Size(150, 70);
        btnCash6.TabIndex = 234;
        btnCash6.UseVisualStyleBackColor = false;
        btnCash6.Click += BtnBill_Click;

        // btnCash5
        btnCash5.BackColor = System.Drawing.Color.FromArgb(56, 142, 60);
        btnCash5.BackgroundImageLayout = ImageLayout.Stretch;
        btnCash5.Cursor = Cursors.Hand;
        btnCash5.Enabled = false;
        btnCash5.FlatStyle = FlatStyle.Flat;
        btnCash5.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25f);
        btnCash5.ForeColor = System.Drawing.Color.White;
        btnCash5.ImeMode = ImeMode.NoControl;
        btnCash5.Location = new System.Drawing.Point(322, 371);
        btnCash5.Margin = new Padding(3, 4, 3, 4);
        btnCash5.Name = "btnCash5";
        btnCash5.Size = new System.Drawing.Size(150, 70);
        btnCash5.TabIndex = 235;
        btnCash5.UseVisualStyleBackColor = false;
        btnCash5.Click += BtnBill_Click;

        // btnCashTotal
        btnCashTotal.BackColor = System.Drawing.Color.FromArgb(56, 142, 60);
        btnCashTotal.BackgroundImageLayout = ImageLayout.Stretch;
        btnCashTotal.Cursor = Cursors.Hand;
        btnCashTotal.Enabled = false;
        btnCashTotal.FlatStyle = FlatStyle.Flat;
        btnCashTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25f);
        btnCashTotal.ForeColor = System.Drawing.Color.White;
        btnCashTotal.ImeMode = ImeMode.NoControl;
        btnCashTotal.Location = new System.Drawing.Point(322, 449);
        btnCashTotal.Margin = new Padding(3, 4, 3, 4);
        btnCashTotal.Name = "btnCashTotal";
        btnCashTotal.Size = new System.Drawing.Size(306, 66);
        btnCashTotal.TabIndex = 236;
        btnCashTotal.UseVisualStyleBackColor = false;
        btnCashTotal.Click += BtnBill_Click;

        // btnCash1
        btnCash1.BackColor = System.Drawing.Color.FromArgb(56, 142, 60);
        btnCash1.BackgroundImageLayout = ImageLayout.Stretch;
        btnCash1.Cursor = Cursors.Hand;
        btnCash1.Enabled = false;
        btnCash1.FlatStyle = FlatStyle.Flat;
        btnCash1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25f);
        btnCash1.ForeColor = System.Drawing.Color.White;
        btnCash1.ImeMode = ImeMode.NoControl;
        btnCash1.Location = new System.Drawing.Point(322, 215);
        btnCash1.Margin = new Padding(3, 4, 3, 4);
        btnCash1.Name = "btnCash1";
        btnCash1.Size = new System.Drawing.Size(150, 70);
        btnCash1.TabIndex = 237;
        btnCash1.UseVisualStyleBackColor = false;
        btnCash1.Click += BtnBill_Click;

        // cashTotalLbl
        cashTotalLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
        cashTotalLbl.ForeColor = System.Drawing.SystemColors.Highlight;
        cashTotalLbl.ImeMode = ImeMode.NoControl;
        cashTotalLbl.Location = new System.Drawing.Point(322, 158);
        cashTotalLbl.Name = "cashTotalLbl";
        cashTotalLbl.Size = new System.Drawing.Size(306, 22);
        cashTotalLbl.TabIndex = 238;
        cashTotalLbl.Text = "$0.00";
        cashTotalLbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

        // cashbackLbl
        cashbackLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        cashbackLbl.ForeColor = System.Drawing.Color.Red;
        cashbackLbl.ImeMode = ImeMode.NoControl;
        cashbackLbl.Location = new System.Drawing.Point(322, 189);
        cashbackLbl.Name = "cashbackLbl";
        cashbackLbl.Size = new System.Drawing.Size(306, 22);
        cashbackLbl.TabIndex = 239;
        cashbackLbl.Text = "$0.00";
        cashbackLbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

        // CashFormV2
        AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        BackColor = System.Drawing.Color.GhostWhite;
        ClientSize = new System.Drawing.Size(646, 588);
        Controls.Add(cashbackLbl);
        Controls.Add(cashTotalLbl);
        Controls.Add(btnCash3);
        Controls.Add(btnCash2);
        Controls.Add(btnCash4);
        Controls.Add(btnCash6);
        Controls.Add(btnCash5);
        Controls.Add(btnCashTotal);
        Controls.Add(btnCash1);
        Controls.Add(amountToPayLlb);
        Controls.Add(ucNumericKeyBoard1);
        Controls.Add(amountTxt);
        Controls.Add(acceptBtn);
        Controls.Add(cancelBtn);
        Controls.Add(currencyPanel);
        Controls.Add(pendingAmountLbl);
        Name = "CashFormV2";
        ShowInTaskbar = false;
        Text = "Pago en efectivo";
        Load += CashFormV2_Load;
        Controls.SetChildIndex(pendingAmountLbl, 0);
        Controls.SetChildIndex(currencyPanel, 0);
        Controls.SetChildIndex(cancelBtn, 0);
        Controls.SetChildIndex(acceptBtn, 0);
        Controls.SetChildIndex(amountTxt, 0);
        Controls.SetChildIndex(ucNumericKeyBoard1, 0);
        Controls.SetChildIndex(amountToPayLlb, 0);
        Controls.SetChildIndex(btnCash1, 0);
        Controls.SetChildIndex(btnCashTotal, 0);
        Controls.SetChildIndex(btnCash5, 0);
        Controls.SetChildIndex(btnCash6, 0);
        Controls.SetChildIndex(btnCash4, 0);
        Controls.SetChildIndex(btnCash2, 0);
        Controls.SetChildIndex(btnCash3, 0);
        Controls.SetChildIndex(cashTotalLbl, 0);
        Controls.SetChildIndex(cashbackLbl, 0);
        ResumeLayout(false);
        PerformLayout();
    }
}
