/*
 * Collects a bank transfer payment toward an amount still owed, possibly split across several
 * currencies, and returns it as a PaymentDetail through the dialog result. On load it awaits the
 * bank account list, then builds one radio button per cloned currency. If an existing detail is
 * passed in, its amount is added back to the pending amount and the fields are refilled from it.
 * Pressing Enter, on the textbox or the on-screen keypad, stores the typed amount on the selected
 * currency and recomputes the total and difference in the functional currency. Accept validates,
 * replaces paymentDetail and sets DialogResult to Yes.
 */
using BusinessLayer.Repositories.POS;

using CustomLibrary.Controls.Custom;
using CustomLibrary.Controls.Dialogs;
using CustomLibrary.User;

using Entities;
using Entities.POS;

using DorneRo.Strings;
using DorneRo.Properties;

using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DorneRo.Forms
{
    public class BankTransferForm : CustomLibrary.Controls.Forms.ToolbarForm
    {
        /// <summary>
        /// Adds one window-class style bit to whatever the base form sets; the class style is read
        /// when the window handle is created.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams class_style = base.CreateParams;
                class_style.ClassStyle |= 0x20000;

                return class_style;
            }
        }

        /// <summary>
        /// Amount still owed, in the functional currency; SetPaymentDetail raises it by the amount
        /// of the detail being edited.
        /// </summary>
        private decimal pending_amount = 0;
        /// <summary>
        /// Sum of every currency's amount converted to the functional currency, with its gap to
        /// pending_amount below; SetTransferTotal rebuilds both.
        /// </summary>
        public decimal transfer_total = 0;
        public decimal difference = 0;
        /// <summary>
        /// Holds the detail being edited, or null, on entry; SetPayment swaps in a new object on
        /// accept.
        /// </summary>
        public PaymentDetail paymentDetail;

        /// <summary>
        /// Cloned currencies, one per radio button in currencyPanel, matched to a button by trimmed
        /// currency code.
        /// </summary>
        List<Currency> currencies = new List<Currency>();
        List<BankAccount> bankAccounts = new List<BankAccount>();

        public BankTransferForm(decimal pendingAmount, PaymentDetail paymentDetail)
        {
            InitializeComponent();
            Text = "Pago con transferencia";
            pending_amount = pendingAmount;
            this.paymentDetail = paymentDetail;
        }

        private async void BankTransferForm_Load(object sender, EventArgs eventArgs)
        {
            // Awaited first because SetPaymentDetail looks up the edited detail's account in
            // bankAccounts; the keypad Enter handler is attached only after loading finishes.
            await LoadBankAccounts();
            ucNumericKeyBoard1.btnEnter.Click += (s, e) => SetCurrencyAmount();

            // SetCurrencies checks the functional currency's button, if one is listed, and
            // SetPaymentDetail relies on it being the selected currency.
            SetCurrencies(AppRepository.currencies);
            pendingAmountLbl.Text = $"{AppRepository.functionalCurrency.Symbol}${pending_amount.ToString(repository.AmountDecimalFormat)}";

            SetPaymentDetail();

            amountTxt.Focus();
            amountTxt.Select();
        }

        /// <summary>
        /// Exit and cancel both close with Cancel; only accept goes through validation.
        /// </summary>
        private void Func_Click(object sender, EventArgs e)
        {
            if (sender == exitButton)
            {
                Cancel();
            }
            else if (sender == cancelBtn)
            {
                Cancel();
            }
            else if (sender == acceptBtn)
            {
                SetPayment();
            }
        }

        private void AmountTxt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Keeps the Enter key from being passed on to the textbox once the amount is
                // stored.
                e.SuppressKeyPress = true;
                SetCurrencyAmount();
            }
        }

        public void Cancel()
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Reopens an earlier transfer for editing. Its amount is given back to the pending total,
        /// so 300 still owed plus a 200 transfer shows 500, and is then stored on the selected
        /// currency as if typed and confirmed.
        /// </summary>
        void SetPaymentDetail()
        {
            if (paymentDetail == null) return;

            pending_amount += paymentDetail.Amount;
            pendingAmountLbl.Text = $"{AppRepository.functionalCurrency.Symbol}${pending_amount.ToString(repository.AmountDecimalFormat)}";

            amountTxt.Text = paymentDetail.Amount.ToString("0.00");
            SetCurrencyAmount();
            referenceTxt.Text = paymentDetail.Reference.Trim();

            // Both account numbers are trimmed before comparing; with no match the drop-down stays
            // on no selection.
            BankAccount bankAccount = bankAccounts.FirstOrDefault(p => p.AccountNumber.Trim() == paymentDetail.Account.Trim());
            if (bankAccount != null) bankAccountDropDown.SelectedItem = bankAccount;
        }

        /// <summary>
        /// On an error response or exception a dialog is shown and bankAccounts keeps its empty
        /// list, so the drop-down stays empty and SetPayment stops at the account check.
        /// </summary>
        private async Task LoadBankAccounts()
        {
            try
            {
                Response<BankAccount> response = await BankRepository.GetAccounts();
                if (response.Error)
                {
                    new MessageDialogV2(repository.UnexpectedErrorTittle, response.ResponseError.Message, DialogType.Error, response.ResponseError.Exception).ShowDialog();
                    return;
                }

                // A null list becomes empty to keep later lookups off null; SelectedIndex -1
                // leaves no account chosen until the user picks one.
                bankAccounts = response.ReturnedObjectList ?? new List<BankAccount>();
                bankAccountDropDown.DataSource = bankAccounts;
                bankAccountDropDown.ValueMember = BankAccount.GetValueMember();
                bankAccountDropDown.DisplayMember = BankAccount.GetDisplayMember();
                bankAccountDropDown.SelectedIndex = -1;
            }
            catch (Exception ex)
            {
                new MessageDialogV2(repository.UnexpectedErrorTittle, ex.Message ?? "", DialogType.Error, ex, Resources.ic_error_white_96).ShowDialog();
            }
        }

        void SetCurrencies(List<Currency> currencies)
        {
            try
            {
                // The transfer works on copies, so the Amount values written below never change
                // the Currency objects the cash payment keeps on the invoice.
                this.currencies = currencies.Select(c => c.Clone()).ToList();

                foreach (Currency currency in this.currencies)
                {
                    // Each currency starts at 0; the invoice's currency amounts are its cash.
                    currency.Amount = 0;

                    cRadioButton radioButton = new cRadioButton()
                    {
                        Font = new Font("Century Gothic", 10, FontStyle.Regular),
                        Size = new Size(60, 60),
                        Text = currency.ShortDescription.Trim() + "\n" + (currency.FunctionalCurrency ? "" : currency.Rate.ToString("0.00")),
                        Tag = currency.CurrencyCode.Trim()
                    };
                    radioButton.Click += (sender, e) => SetCurrency();

                    currencyPanel.Controls.Add(radioButton);

                    if (currency.FunctionalCurrency)
                    {
                        radioButton.Checked = true;
                        // Prefills amountTxt with a suggestion; transfer_total is still 0 here, so
                        // the suggestion is the full pending amount converted.
                        SetCurrency();
                    }
                }

                SetTransferTotal();
            }
            catch (Exception ex)
            {
                new MessageDialogV2(repository.UnexpectedErrorTittle, ex.Message ?? "", DialogType.Error, ex, Resources.ic_error_white_96).ShowDialog();
            }
        }

        /// <summary>
        /// Rebuilds total and difference from scratch on each call. If the converted amounts add up
        /// to 600 against 1000 pending, the difference shows -400.
        /// </summary>
        void SetTransferTotal()
        {
            transfer_total = 0;
            difference = 0;

            foreach (Currency currency in currencies)
            {
                transfer_total += CurrencyRepository.CurrencyConverter(currency.Amount, currency, AppRepository.functionalCurrency);
            }

            difference = transfer_total - pending_amount;

            totalAmountLbl.Text = $"Total en {AppRepository.functionalCurrency.ShortDescription.Trim()}";
            totalAmountTxt.Text = transfer_total.ToString(repository.AmountDecimalFormat);

            differenceAmountLbl.Text = $"Diferencia en {AppRepository.functionalCurrency.ShortDescription.Trim()}";
            differenceAmountTxt.Text = difference.ToString(repository.AmountDecimalFormat);
        }

        /// <summary>
        /// Replaces the amount on the selected currency only; amounts already set on other
        /// currencies stay, so one transfer can mix currencies.
        /// </summary>
        void SetCurrencyAmount()
        {
            Currency currency = GetSelectedCurrency();
            if (currency == null) return;
            // Text that is empty or not a number is taken as 0.
            decimal amount;
            decimal.TryParse(amountTxt.Text.ToString().Trim(), out amount);
            currency.Amount = amount;

            SetTransferTotal();
        }
        /// <summary>
        /// Scans every button in the panel and returns the currency of the last checked one, or
        /// null when none is checked or no code matches its tag.
        /// </summary>
        Currency GetSelectedCurrency()
        {
            Currency selectedCurrency = null;

            foreach (Control control in currencyPanel.Controls)
            {
                RadioButton radioButton = control as RadioButton;
                if (radioButton.Checked) selectedCurrency = currencies.Where(c => c.CurrencyCode.Trim().Equals(radioButton.Tag.ToString())).FirstOrDefault();
            }

            return selectedCurrency;
        }
        /// <summary>
        /// Suggests what is left to pay in the newly selected currency: pending_amount minus
        /// transfer_total, converted from the functional currency. That remainder still counts
        /// whatever is stored on this same currency, and it is only a prefill until Enter stores
        /// it.
        /// </summary>
        void SetCurrency()
        {
            Currency selectedCurrency = GetSelectedCurrency();

            if (selectedCurrency != null)
            {
                var exchange = CurrencyRepository.CurrencyConverter(pending_amount - transfer_total, AppRepository.functionalCurrency, selectedCurrency);

                string txt = $"Monto a pagar en {selectedCurrency.ShortDescription.Trim()}";
                // The converted figure goes into the label only for a non-functional currency with
                // a positive remainder.
                if (!AppRepository.functionalCurrency.CurrencyCode.Trim().Equals(selectedCurrency.CurrencyCode.Trim()) && exchange > 0)
                    txt = $"Monto a pagar ({selectedCurrency.Symbol.Trim()}${exchange.ToString(repository.AmountDecimalFormat)})";

                amountToPayLlb.Text = txt;
                amountTxt.Text = exchange.ToString("0.00");
            }
            else
            {
                amountToPayLlb.Text = $"Monto a pagar";
                amountTxt.Text = "0.00";
            }

            amountTxt.Focus();
            amountTxt.Select();
        }

        /// <summary>
        /// Checks run in order: positive total, total not above pending (equal passes), non-empty
        /// reference, chosen account; each stops at the first failure with focus on the field to
        /// fix.
        /// </summary>
        void SetPayment()
        {
            string reference = referenceTxt.Text.Trim();
            BankAccount bankAccount = bankAccountDropDown.SelectedItem as BankAccount;

            if (transfer_total <= 0)
            {
                new MessageDialogV2("Monto inválido", "Debe especificar el monto de la transferencia.", DialogType.Alert).ShowDialog();
                amountTxt.Focus();
                amountTxt.SelectAll();
                return;
            }

            if (transfer_total > pending_amount)
            {
                new MessageDialogV2("Monto inválido", "Monto a pagar mayor al monto pendiente.", DialogType.Alert).ShowDialog();
                amountTxt.Focus();
                amountTxt.SelectAll();
                return;
            }

            if (string.IsNullOrEmpty(reference))
            {
                new MessageDialogV2("Referencia", "Debe especificar la referencia de la transferencia.", DialogType.Alert).ShowDialog();
                referenceTxt.Focus();
                referenceTxt.SelectAll();
                return;
            }

            if (bankAccount == null)
            {
                new MessageDialogV2("Cuenta bancaria", "Seleccione una cuenta bancaria para la transferencia.", DialogType.Alert).ShowDialog();
                bankAccountDropDown.Focus();
                return;
            }

            // Amount is the combined total in the functional currency, not a per-currency figure;
            // callers must treat DialogResult Yes, not OK, as acceptance.
            paymentDetail = new PaymentDetail
            {
                DocumentType = "TB",
                Amount = transfer_total,
                Reference = reference,
                Account = bankAccount.AccountNumber,
                BankName = bankAccount.BankName
            };

            DialogResult = DialogResult.Yes;
        }

        private System.ComponentModel.IContainer components = null;
        private cLabel pendingAmountLbl;
        private FlowLayoutPanel currencyPanel;
        private cPrimaryButton acceptBtn;
        private cSecundaryButton cancelBtn;
        private cLabel amountToPayLlb;
        private ucNumericKeyBoard ucNumericKeyBoard1;
        private cTextBoxNumeric amountTxt;
        private cLabel cLabel2;
        private cTextBox referenceTxt;
        private cLabel customLabel4;
        private cComboBox bankAccountDropDown;
        private cLabel totalAmountLbl;
        private cTextBoxNumeric totalAmountTxt;
        private cLabel differenceAmountLbl;
        private cTextBoxNumeric differenceAmountTxt;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The exit button and title label come from the base toolbar form; the exit, accept and
        /// cancel buttons all route to Func_Click, and Load runs BankTransferForm_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.pendingAmountLbl = new cLabel();
            this.currencyPanel = new FlowLayoutPanel();
            this.acceptBtn = new cPrimaryButton();
            this.cancelBtn = new cSecundaryButton();
            this.amountToPayLlb = new cLabel();
            this.ucNumericKeyBoard1 = new ucNumericKeyBoard();
            this.amountTxt = new cTextBoxNumeric();
            this.cLabel2 = new cLabel();
            this.referenceTxt = new cTextBox();
            this.customLabel4 = new cLabel();
            this.bankAccountDropDown = new cComboBox();
            this.totalAmountLbl = new cLabel();
            this.totalAmountTxt = new cTextBoxNumeric();
            this.differenceAmountLbl = new cLabel();
            this.differenceAmountTxt = new cTextBoxNumeric();
            this.SuspendLayout();
            // 
            // exitButton
            // 
            this.exitButton.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            this.exitButton.Dock = DockStyle.Right;
            this.exitButton.FlatAppearance.BorderColor = Color.FromArgb(120, 144, 156);
            this.exitButton.FlatAppearance.BorderSize = 0;
            this.exitButton.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.exitButton.Location = new Point(609, 0);
            this.exitButton.Size = new Size(37, 37);
            this.exitButton.Click += new EventHandler(this.Func_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.Size = new Size(192, 21);
            this.lblTitle.Text = "Pago con transferencia";
            // 
            // pendingAmountLbl
            // 
            this.pendingAmountLbl.Font = new Font("Microsoft Sans Serif", 20.25F, FontStyle.Bold);
            this.pendingAmountLbl.ForeColor = Color.Green;
            this.pendingAmountLbl.ImeMode = ImeMode.NoControl;
            this.pendingAmountLbl.Location = new Point(12, 40);
            this.pendingAmountLbl.Name = "pendingAmountLbl";
            this.pendingAmountLbl.Size = new Size(622, 33);
            this.pendingAmountLbl.TabIndex = 189;
            this.pendingAmountLbl.Text = "$0.00";
            this.pendingAmountLbl.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // currencyPanel
            // 
            this.currencyPanel.BackColor = Color.White;
            this.currencyPanel.BorderStyle = BorderStyle.FixedSingle;
            this.currencyPanel.Location = new Point(12, 76);
            this.currencyPanel.Name = "currencyPanel";
            this.currencyPanel.Size = new Size(622, 70);
            this.currencyPanel.TabIndex = 224;
            // 
            // acceptBtn
            // 
            this.acceptBtn.BackColor = Color.FromArgb(0, 150, 136);
            this.acceptBtn.FlatAppearance.BorderSize = 0;
            this.acceptBtn.FlatStyle = FlatStyle.Flat;
            this.acceptBtn.Font = new Font("Microsoft Sans Serif", 12F);
            this.acceptBtn.ForeColor = Color.White;
            this.acceptBtn.ImeMode = ImeMode.NoControl;
            this.acceptBtn.Location = new Point(326, 465);
            this.acceptBtn.Name = "acceptBtn";
            this.acceptBtn.Size = new Size(151, 50);
            this.acceptBtn.TabIndex = 225;
            this.acceptBtn.Text = "Aceptar";
            this.acceptBtn.UseVisualStyleBackColor = false;
            this.acceptBtn.Click += new EventHandler(this.Func_Click);
            // 
            // cancelBtn
            // 
            this.cancelBtn.BackColor = Color.White;
            this.cancelBtn.FlatStyle = FlatStyle.Flat;
            this.cancelBtn.focusable = false;
            this.cancelBtn.Font = new Font("Microsoft Sans Serif", 12F);
            this.cancelBtn.ForeColor = Color.IndianRed;
            this.cancelBtn.ImeMode = ImeMode.NoControl;
            this.cancelBtn.Location = new Point(483, 465);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new Size(151, 50);
            this.cancelBtn.TabIndex = 226;
            this.cancelBtn.Text = "Cancelar";
            this.cancelBtn.UseVisualStyleBackColor = false;
            this.cancelBtn.Click += new EventHandler(this.Func_Click);
            // 
            // amountToPayLlb
            // 
            this.amountToPayLlb.AutoSize = true;
            this.amountToPayLlb.Font = new Font("Microsoft Sans Serif", 12F);
            this.amountToPayLlb.ForeColor = Color.FromArgb(64, 64, 64);
            this.amountToPayLlb.ImeMode = ImeMode.NoControl;
            this.amountToPayLlb.Location = new Point(12, 149);
            this.amountToPayLlb.Name = "amountToPayLlb";
            this.amountToPayLlb.Size = new Size(172, 20);
            this.amountToPayLlb.TabIndex = 227;
            this.amountToPayLlb.Text = "Monto a pagar en DOP";
            this.amountToPayLlb.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // ucNumericKeyBoard1
            // 
            this.ucNumericKeyBoard1.Button_Color = Color.FromArgb(0, 150, 136);
            this.ucNumericKeyBoard1.Button_Color_BS = Color.FromArgb(0, 150, 136);
            this.ucNumericKeyBoard1.Button_Color_Enter = Color.FromArgb(0, 150, 136);
            this.ucNumericKeyBoard1.Button_FlatStyle = FlatStyle.Flat;
            this.ucNumericKeyBoard1.Button_Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ucNumericKeyBoard1.Button_ForeColor = Color.White;
            this.ucNumericKeyBoard1.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.ucNumericKeyBoard1.Location = new Point(16, 215);
            this.ucNumericKeyBoard1.Name = "ucNumericKeyBoard1";
            this.ucNumericKeyBoard1.Size = new Size(300, 300);
            this.ucNumericKeyBoard1.TabIndex = 229;
            this.ucNumericKeyBoard1.UseDecimal = true;
            // 
            // amountTxt
            // 
            this.amountTxt.BackColor = Color.White;
            this.amountTxt.BorderStyle = BorderStyle.FixedSingle;
            this.amountTxt.CharacterCasing = CharacterCasing.Upper;
            this.amountTxt.Font = new Font("Microsoft Sans Serif", 18F);
            this.amountTxt.ForeColor = Color.FromArgb(64, 64, 64);
            this.amountTxt.Location = new Point(16, 173);
            this.amountTxt.Name = "amountTxt";
            this.amountTxt.PlaceHolderText = null;
            this.amountTxt.Size = new Size(300, 35);
            this.amountTxt.TabIndex = 228;
            this.amountTxt.TabOnEnter = false;
            this.amountTxt.Text = "0.00";
            this.amountTxt.TextAlign = HorizontalAlignment.Right;
            this.amountTxt.UseDecimal = false;
            this.amountTxt.Validated = false;
            this.amountTxt.KeyDown += new KeyEventHandler(this.AmountTxt_KeyDown);
            // 
            // cLabel2
            // 
            this.cLabel2.AutoSize = true;
            this.cLabel2.Font = new Font("Microsoft Sans Serif", 12F);
            this.cLabel2.ForeColor = Color.FromArgb(64, 64, 64);
            this.cLabel2.ImeMode = ImeMode.NoControl;
            this.cLabel2.Location = new Point(322, 297);
            this.cLabel2.Name = "cLabel2";
            this.cLabel2.Size = new Size(87, 20);
            this.cLabel2.TabIndex = 242;
            this.cLabel2.Text = "Referencia";
            this.cLabel2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // referenceTxt
            // 
            this.referenceTxt.BackColor = Color.White;
            this.referenceTxt.BorderStyle = BorderStyle.FixedSingle;
            this.referenceTxt.CharacterCasing = CharacterCasing.Upper;
            this.referenceTxt.Font = new Font("Microsoft Sans Serif", 18F);
            this.referenceTxt.ForeColor = Color.FromArgb(64, 64, 64);
            this.referenceTxt.Location = new Point(326, 320);
            this.referenceTxt.MaxLength = 20;
            this.referenceTxt.Name = "referenceTxt";
            this.referenceTxt.PlaceHolderText = null;
            this.referenceTxt.Size = new Size(308, 35);
            this.referenceTxt.TabIndex = 240;
            this.referenceTxt.TabOnEnter = false;
            this.referenceTxt.Validated = false;
            // 
            // customLabel4
            // 
            this.customLabel4.AutoSize = true;
            this.customLabel4.Font = new Font("Microsoft Sans Serif", 12F);
            this.customLabel4.ForeColor = Color.FromArgb(64, 64, 64);
            this.customLabel4.ImeMode = ImeMode.NoControl;
            this.customLabel4.Location = new Point(322, 371);
            this.customLabel4.Name = "customLabel4";
            this.customLabel4.Size = new Size(126, 20);
            this.customLabel4.TabIndex = 241;
            this.customLabel4.Text = "Cuenta bancaria";
            this.customLabel4.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // bankAccountDropDown
            // 
            this.bankAccountDropDown.BackColor = Color.White;
            this.bankAccountDropDown.DropDownStyle = ComboBoxStyle.DropDownList;
            this.bankAccountDropDown.Font = new Font("Microsoft Sans Serif", 14.25F);
            this.bankAccountDropDown.FormattingEnabled = true;
            this.bankAccountDropDown.Location = new Point(326, 394);
            this.bankAccountDropDown.Name = "bankAccountDropDown";
            this.bankAccountDropDown.Size = new Size(308, 32);
            this.bankAccountDropDown.TabIndex = 243;
            this.bankAccountDropDown.TabOnEnter = false;
            this.bankAccountDropDown.Validated = false;
            // 
            // totalAmountLbl
            // 
            this.totalAmountLbl.AutoSize = true;
            this.totalAmountLbl.Font = new Font("Microsoft Sans Serif", 12F);
            this.totalAmountLbl.ForeColor = Color.FromArgb(64, 64, 64);
            this.totalAmountLbl.ImeMode = ImeMode.NoControl;
            this.totalAmountLbl.Location = new Point(322, 149);
            this.totalAmountLbl.Name = "totalAmountLbl";
            this.totalAmountLbl.Size = new Size(102, 20);
            this.totalAmountLbl.TabIndex = 244;
            this.totalAmountLbl.Text = "Total a pagar";
            this.totalAmountLbl.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // totalAmountTxt
            // 
            this.totalAmountTxt.BackColor = Color.White;
            this.totalAmountTxt.BorderStyle = BorderStyle.FixedSingle;
            this.totalAmountTxt.CharacterCasing = CharacterCasing.Upper;
            this.totalAmountTxt.Enabled = false;
            this.totalAmountTxt.Font = new Font("Microsoft Sans Serif", 18F);
            this.totalAmountTxt.ForeColor = Color.FromArgb(64, 64, 64);
            this.totalAmountTxt.Location = new Point(326, 173);
            this.totalAmountTxt.Name = "totalAmountTxt";
            this.totalAmountTxt.PlaceHolderText = null;
            this.totalAmountTxt.Size = new Size(308, 35);
            this.totalAmountTxt.TabIndex = 245;
            this.totalAmountTxt.TabOnEnter = false;
            this.totalAmountTxt.Text = "0.00";
            this.totalAmountTxt.TextAlign = HorizontalAlignment.Right;
            this.totalAmountTxt.UseDecimal = false;
            this.totalAmountTxt.Validated = false;
            // 
            // differenceAmountLbl
            // 
            this.differenceAmountLbl.AutoSize = true;
            this.differenceAmountLbl.Font = new Font("Microsoft Sans Serif", 12F);
            this.differenceAmountLbl.ForeColor = Color.FromArgb(64, 64, 64);
            this.differenceAmountLbl.ImeMode = ImeMode.NoControl;
            this.differenceAmountLbl.Location = new Point(322, 225);
            this.differenceAmountLbl.Name = "differenceAmountLbl";
            this.differenceAmountLbl.Size = new Size(81, 20);
            this.differenceAmountLbl.TabIndex = 246;
            this.differenceAmountLbl.Text = "Diferencia";
            this.differenceAmountLbl.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // differenceAmountTxt
            // 
            this.differenceAmountTxt.BackColor = Color.White;
            this.differenceAmountTxt.BorderStyle = BorderStyle.FixedSingle;
            this.differenceAmountTxt.CharacterCasing = CharacterCasing.Upper;
            this.differenceAmountTxt.Enabled = false;
            this.differenceAmountTxt.Font = new Font("Microsoft Sans Serif", 18F);
            this.differenceAmountTxt.ForeColor = Color.FromArgb(64, 64, 64);
            this.differenceAmountTxt.Location = new Point(326, 249);
            this.differenceAmountTxt.Name = "differenceAmountTxt";
            this.differenceAmountTxt.PlaceHolderText = null;
            this.differenceAmountTxt.Size = new Size(308, 35);
            this.differenceAmountTxt.TabIndex = 247;
            this.differenceAmountTxt.TabOnEnter = false;
            this.differenceAmountTxt.Text = "0.00";
            this.differenceAmountTxt.TextAlign = HorizontalAlignment.Right;
            this.differenceAmountTxt.UseDecimal = false;
            this.differenceAmountTxt.Validated = false;
            // 
            // BankTransferForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.GhostWhite;
            this.ClientSize = new Size(646, 533);
            this.Controls.Add(this.differenceAmountLbl);
            this.Controls.Add(this.differenceAmountTxt);
            this.Controls.Add(this.totalAmountLbl);
            this.Controls.Add(this.totalAmountTxt);
            this.Controls.Add(this.bankAccountDropDown);
            this.Controls.Add(this.cLabel2);
            this.Controls.Add(this.referenceTxt);
            this.Controls.Add(this.customLabel4);
            this.Controls.Add(this.amountToPayLlb);
            this.Controls.Add(this.ucNumericKeyBoard1);
            this.Controls.Add(this.amountTxt);
            this.Controls.Add(this.acceptBtn);
            this.Controls.Add(this.cancelBtn);
            this.Controls.Add(this.currencyPanel);
            this.Controls.Add(this.pendingAmountLbl);
            this.Name = "BankTransferForm";
            this.ShowInTaskbar = false;
            this.Text = "Pago con transferencia";
            this.Load += new EventHandler(this.BankTransferForm_Load);
            this.Controls.SetChildIndex(this.pendingAmountLbl, 0);
            this.Controls.SetChildIndex(this.currencyPanel, 0);
            this.Controls.SetChildIndex(this.cancelBtn, 0);
            this.Controls.SetChildIndex(this.acceptBtn, 0);
            this.Controls.SetChildIndex(this.amountTxt, 0);
            this.Controls.SetChildIndex(this.ucNumericKeyBoard1, 0);
            this.Controls.SetChildIndex(this.amountToPayLlb, 0);
            this.Controls.SetChildIndex(this.customLabel4, 0);
            this.Controls.SetChildIndex(this.referenceTxt, 0);
            this.Controls.SetChildIndex(this.cLabel2, 0);
            this.Controls.SetChildIndex(this.bankAccountDropDown, 0);
            this.Controls.SetChildIndex(this.totalAmountTxt, 0);
            this.Controls.SetChildIndex(this.totalAmountLbl, 0);
            this.Controls.SetChildIndex(this.differenceAmountTxt, 0);
            this.Controls.SetChildIndex(this.differenceAmountLbl, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
