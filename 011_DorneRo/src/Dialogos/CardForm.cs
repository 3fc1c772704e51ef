/*
 * Dialog that collects one or more card payments against a pending amount, either keyed in by hand
 * or charged through a connected card terminal. The operator types an amount in the country
 * currency; TextChanged converts it back to the functional currency, and that converted amount is
 * what is checked against and deducted from the pending balance. Each accepted payment is added to
 * the public paymentDetails list and shown as a row in the side panel, and the form resets to the
 * remaining balance until nothing is left. It then closes with DialogResult.Yes; Escape or the
 * exit buttons close it with Cancel. Loading must finish the combo binding and Initialize before
 * any amount or key handling runs.
 */
using BusinessLayer.Repositories.POS;
using CustomLibrary.Controls.Dialogs;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Timers;
using System.Threading.Tasks;
using System.Windows.Forms;
using Timer = System.Timers.Timer;

namespace DorneRo.Dialogos
{
    public partial class CardForm : CustomLibrary.Controls.Forms.ToolbarForm
    {
        /// <summary>
        /// Balance still owed, in the functional currency; it is reduced after each completed
        /// payment and is the upper limit for any one payment.
        /// </summary>
        private decimal pending_amount;

        /// <summary>
        /// Functional-currency amount to charge, always derived from the typed country amount by
        /// Func_TextChanged; it is 0 when the box is empty.
        /// </summary>
        private decimal card_amount;
        
        /// <summary>
        /// Amount as typed in the country-currency box, rounded to 2 places; this is the figure
        /// sent to the terminal and stored with each payment.
        /// </summary>
        private decimal country_currency_card_amount;
        
        /// <summary>
        /// Payments made in this dialog, read by the caller after it closes. Card rows loaded from
        /// the temporary invoice are only displayed and are not added here.
        /// </summary>
        public List<Entities.POS.PaymentDetail> paymentDetails;

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // ORs an extra class style bit onto the base form's styles, so every style the
                // base sets is kept.
                cp.ClassStyle = cp.ClassStyle | 0x20000;
                return cp;
            }
        }

        // Constructor
        public CardForm(decimal pending_amount)
        {
            // Controls must exist before any field or handler touches them; the list starts empty
            // so the caller never sees null even when no payment is made.
            InitializeComponent();
            this.pending_amount = pending_amount;
            this.paymentDetails = new List<Entities.POS.PaymentDetail>();
        }

        private async void CardForm_Load(object sender, EventArgs e)
        {
            this.ucNumericKeyBoard1.btnEnter.Click += (s, a) => { };
            // The two lists are awaited one after the other; a failed load shows an error and
            // leaves that combo unbound, and loading still goes on.
            await LoadCardTypes();
            await LoadBanks();
            FillExpirationYearCombo();
            SetVerifoneOptions();
            // Initialize runs after the terminal panel is set up, and its focus on the amount box
            // is the last focus change made during loading.
            Initialize();
            // Collapses to the narrow width first, so the form widens again only if
            // LoadPaymentDetails finds existing card rows.
            HidePaymentsPanel();
            LoadPaymentDetails();
        }

        private void SetVerifoneOptions()
        {
            // With no terminal connected the panel keeps its designer state and F3 still depends
            // only on the cashbox operation list.
            if (!AppRepository.cashbox.IsVerifoneConnected)
                return;

            // All terminal buttons start disabled; only those whose Tag matches an operation
            // allowed for this cashbox are enabled below.
            this.cPanelVerifone1.Visible = true;
            this.cPanelVerifone1.btnCobrar.Enabled = false;
            this.cPanelVerifone1.btnCobroDiferido.Enabled = false;
            this.cPanelVerifone1.btnConsultarTarjeta.Enabled = false;
            this.cPanelVerifone1.btnConsultarUltTrans.Enabled = false;
            this.cPanelVerifone1.btnLealtad.Enabled = false;
            this.cPanelVerifone1.btnVentaTPAGO.Enabled = false;

            // Each match also attaches Func_Click. This runs once per load, so every button gets
            // at most one handler for each matching operation entry.
            foreach (var operacion in AppRepository.cashbox.CashboxPOSOperations)
            {
                if (operacion.Operation == this.cPanelVerifone1.btnConsultarTarjeta.Tag.ToString())
                {
                    this.cPanelVerifone1.btnConsultarTarjeta.Enabled = true;
                    this.cPanelVerifone1.btnConsultarTarjeta.Click += (Func_Click);
                }
                if (operacion.Operation == this.cPanelVerifone1.btnCobrar.Tag.ToString())
                {
                    this.cPanelVerifone1.btnCobrar.Enabled = true;
                    this.cPanelVerifone1.btnCobrar.Click += (Func_Click);
                }
                if (operacion.Operation == this.cPanelVerifone1.btnCobroDiferido.Tag.ToString())
                {
                    this.cPanelVerifone1.btnCobroDiferido.Enabled = true;
                    this.cPanelVerifone1.btnCobroDiferido.Click += (Func_Click);
                }
                if (operacion.Operation == this.cPanelVerifone1.btnVentaTPAGO.Tag.ToString())
                {
                    this.cPanelVerifone1.btnVentaTPAGO.Enabled = true;
                    this.cPanelVerifone1.btnVentaTPAGO.Click += (Func_Click);
                }
                if (operacion.Operation == this.cPanelVerifone1.btnLealtad.Tag.ToString())
                {
                    this.cPanelVerifone1.btnLealtad.Enabled = true;
                    this.cPanelVerifone1.btnLealtad.Click += (Func_Click);
                }
                if (operacion.Operation == this.cPanelVerifone1.btnConsultarUltTrans.Tag.ToString())
                {
                    this.cPanelVerifone1.btnConsultarUltTrans.Enabled = true;
                    this.cPanelVerifone1.btnConsultarUltTrans.Click += (Func_Click);
                }
            }
        }

        private void Initialize()
        {
            // Converts the whole remaining balance into the country currency, so the box suggests
            // paying everything that is left.
            this.country_currency_card_amount = CurrencyRepository.CurrencyConverter(this.pending_amount, AppRepository.functionalCurrency, AppRepository.countryCurrency);
            this.pendingAmountLbl.Text = AppRepository.functionalCurrency.Symbol.Trim() + "$" + this.pending_amount.ToString(Strings.repository.AmountDecimalFormat);
            this.amountToPayLabel.Text = ("Monto a pagar en " + AppRepository.functionalCurrency.ShortDescription.Trim());
            this.amountToPayLbl.Text = AppRepository.functionalCurrency.Symbol.Trim() + "$" + this.pending_amount.ToString(Strings.repository.AmountDecimalFormat);
            // The rate suffix is added only when the two currency codes differ after trimming; for
            // matching codes the label reads just the currency name.
            this.countryCurrencyLbl.Text = ("Monto en " + AppRepository.countryCurrency.ShortDescription.Trim() + (AppRepository.functionalCurrency.CurrencyCode.Trim().Equals(AppRepository.countryCurrency.CurrencyCode.Trim()) ? string.Empty : string.Format(" (Tasa {0}${1})", AppRepository.functionalCurrency.Symbol.Trim(), AppRepository.functionalCurrency.Rate)));
            // Setting Text raises Func_TextChanged, which converts the country amount back into
            // card_amount and refreshes amountToPayLbl.
            this.countryCardAmountTxt.Text = country_currency_card_amount.ToString(Strings.repository.ZeroAmount);
            // Focus and select-all let the operator overwrite the suggested amount by simply
            // typing.
            this.countryCardAmountTxt.Focus();
            this.countryCardAmountTxt.SelectAll();
        }

        // Metodos de carga de combobox
        private async Task LoadCardTypes()
        {
            try
            {
                var response = await CardTypeRepository.Get();

                // A failed response reports its message and returns before binding, so the combo
                // stays empty and SetPayment will flag it as required.
                if (response.Error)
                {
                    MessageDialogV2 dialog = new MessageDialogV2(Strings.repository.UnexpectedErrorTittle, response.ResponseError.Message ?? String.Empty, DialogType.Error, response.ResponseError.Exception);
                    dialog.ShowDialog();
                    return;
                }

                cardTypeDropDown.DataSource = response.ReturnedObjectList;
                cardTypeDropDown.ValueMember = Entities.POS.CardType.GetValueMember();
                cardTypeDropDown.DisplayMember = Entities.POS.CardType.GetDisplayMember();
                // No card type is preselected; the operator has to choose one, because SetPayment
                // rejects SelectedIndex below 0.
                cardTypeDropDown.SelectedIndex = -1;
            }
            catch (Exception exception)
            {
                MessageDialogV2 dialog = new MessageDialogV2(Strings.repository.UnexpectedErrorTittle, exception.Message ?? String.Empty, DialogType.Error, exception, Properties.Resources.ic_error_white_96);
                dialog.ShowDialog();
            }
        }

        private async Task LoadBanks()
        {
            try
            {
                var response = await BankRepository.Get();

                if (response.Error)
                {
                    MessageDialogV2 dialog = new MessageDialogV2(Strings.repository.UnexpectedErrorTittle, response.ResponseError.Message ?? String.Empty, DialogType.Error, response.ResponseError.Exception);
                    dialog.ShowDialog();
                    return;
                }

                cardBankDropDown.DataSource = response.ReturnedObjectList;
                cardBankDropDown.ValueMember = Entities.POS.Bank.GetValueMember();
                cardBankDropDown.DisplayMember = Entities.POS.Bank.GetDisplayMember();
                // Same rule as the card types: nothing is preselected, so a bank must be chosen
                // before a manual payment passes.
                cardBankDropDown.SelectedIndex = -1;
            }
            catch (Exception exception)
            {
                MessageDialogV2 dialog = new MessageDialogV2(Strings.repository.UnexpectedErrorTittle, exception.Message ?? String.Empty, DialogType.Error, exception, Properties.Resources.ic_error_white_96);
                dialog.ShowDialog();
            }
        }

        // Metodos base (keydown, keypress, click, exit)
        private void Func_KeyDown(object sender, KeyEventArgs e)
        {
            // This handler is attached to the form and to both text boxes, so sender tells which
            // one raised the key.
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    // Escape, End and Return act only when raised by the form itself; from the
                    // text boxes they fall through unhandled.
                    if (sender is CardForm)
                    {
                        e.SuppressKeyPress = true;
                        Exit();
                    }
                    break;
                case Keys.End:
                    if (sender is CardForm)
                    {
                        e.SuppressKeyPress = true;
                        SetPayment();
                    }
                    break;
                case Keys.Return:
                    if (sender is CardForm)
                    {
                        e.SuppressKeyPress = true;
                        SetPayment();
                    }
                    break;
                case Keys.F2:
                    // F2, F4, F5, F6 and F8 are swallowed with no action; F7 is let through.
                    e.SuppressKeyPress = true;
                    break;
                case Keys.F3:
                    // F3 charges through the terminal only when the cashbox allows the operation
                    // named in btnCobrar's Tag, using the amounts last computed from the box.
                    if (AppRepository.cashbox.CashboxPOSOperations.Any(x => x.Operation.Equals(cPanelVerifone1.btnCobrar.Tag.ToString())))
                    {
                        e.SuppressKeyPress = true;
                        MakePayment(card_amount, country_currency_card_amount);
                    }
                    break;
                case Keys.F4:
                    e.SuppressKeyPress = true;
                    break;
                case Keys.F5:
                    e.SuppressKeyPress = true;
                    break;
                case Keys.F6:
                    e.SuppressKeyPress = true;
                    break;
                case Keys.F8:
                    e.SuppressKeyPress = true;
                    break;
                case Keys.F7:
                    break;
            }
        }

        private void Func_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The amount box takes digits, control keys and one dot; a second dot is rejected by
            // checking the text already typed.
            if(sender == this.countryCardAmountTxt)
            {
                // Only digits, control keys and a single dot reach the amount box.
                if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
                {
                    e.Handled = true;
                }
                // only allow one decimal point
                if ((e.KeyChar == '.') && ((sender as TextBox).Text.IndexOf('.') > -1))
                {
                    e.Handled = true;
                }
            }
            else if(sender == this.cardNumberTxt)
            {
                // The card number box takes only digits and control keys: the first test lets a
                // dot through and the next one rejects it.
                if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
                {
                    e.Handled = true;
                }
                if ((e.KeyChar == '.'))
                {
                    e.Handled = true;
                }
            }

        }

        private void Func_TextChanged(object sender, EventArgs e)
        {
            if(sender == this.countryCardAmountTxt)
            {
                // An empty box means nothing to pay. Unparsable text leaves TryParse at 0, so
                // card_amount becomes 0 and SetPayment rejects it.
                if (this.countryCardAmountTxt.Text.Length > 0)
                {
                    decimal typedAmount;
                    decimal.TryParse(this.countryCardAmountTxt.Text.ToString().Trim(), out typedAmount);
                    this.country_currency_card_amount = typedAmount;
                    // Halves round away from zero, e.g. a typed 12.345 becomes 12.35 before
                    // conversion.
                    this.country_currency_card_amount = Math.Round(this.country_currency_card_amount, 2, MidpointRounding.AwayFromZero);
                    this.card_amount = CurrencyRepository.CurrencyConverter(this.country_currency_card_amount, AppRepository.countryCurrency, AppRepository.functionalCurrency);
                }
                else
                {
                    this.card_amount = 0;
                    this.country_currency_card_amount = 0;

                }
                // The label always shows the converted functional amount, not the typed one,
                // because that is what is checked and deducted.
                this.amountToPayLbl.Text = AppRepository.functionalCurrency.Symbol.Trim() + "$" + this.card_amount.ToString(Strings.repository.AmountDecimalFormat);
            }
            
        }


        private void Func_Click(object sender, EventArgs e)
        {
            // exitButton comes from the toolbar base form; it and exitBtn both cancel the dialog.
            if (sender == this.exitButton)
            {
                this.Exit();
            }
            else if (sender == this.exitBtn)
            {
                Exit();
            }
            else if (sender == this.acceptBtn)
            {
                SetPayment();
            }
            else if (sender == this.btnCardAmount)
            {
                // btnCardAmount refills the box with the whole remaining balance.
                Initialize();
            }
            else if (sender == this.cPanelVerifone1.btnCobrar)
            {
                // Of the terminal buttons wired in SetVerifoneOptions, only btnCobrar has a branch
                // here.
                MakePayment(card_amount, country_currency_card_amount);
            }
        }

        public void Exit()
        {
            // Setting DialogResult closes the modal form; payments already made stay in
            // paymentDetails for the caller.
            this.DialogResult = DialogResult.Cancel;
        }

        // Catalogos adicionales
        public string GetCardNumber()
        {
            return this.cardNumberTxt.Text.Trim();
        }

        public string GetCardExpiration()
        {
            string month = this.cardExpirationMonthCB.Text.Trim();
            string year = this.cardExpirationYearCB.Text.Trim();

            if (!string.IsNullOrEmpty(month) && !string.IsNullOrEmpty(year))
            {
                // Joins the texts as shown, e.g. month 07 and a four-digit year give 07/ followed
                // by the full year; if either part is blank the result is empty.
                return month + "/" + year;
            }
            return string.Empty;
        }

        public string GetCardName()
        {
            return this.cardNameTxt.Text.Trim();
        }

        public Entities.POS.CardType GetCardType()
        {
            // The cast of a null SelectedItem yields null when nothing is chosen; callers check
            // for that.
            return (Entities.POS.CardType)cardTypeDropDown.SelectedItem;
        }

        public Entities.POS.Bank GetBank()
        {
            return (Entities.POS.Bank)cardBankDropDown.SelectedItem;
        }
        public void SetPayment()
        {
            // A zero or negative amount stops here with both an alert and an error mark on the
            // amount box, before any other check.
            if (this.card_amount <= 0)
            {
                var dialog = new MessageDialogV1(Strings.repository.InvalidAmountTittle, "Especifique el monto a pagar.", DialogType.Alert);
                dialog.ShowDialog();
                this.requiredFieldsErrorProvider.SetError(this.countryCardAmountTxt, Strings.repository.InvalidAmount);
                return;
            }

            var succes = true;

            // Both sides are rounded to cents, so a pending 100.004 still accepts a card amount of
            // 100.00.
            if (Math.Round(this.card_amount, 2) > Math.Round(this.pending_amount, 2))
            {
                var dialog = new MessageDialogV1(Strings.repository.InvalidAmountTittle, Strings.repository.InvalidCardAmount, DialogType.Alert);
                dialog.ShowDialog();
                this.requiredFieldsErrorProvider.SetError(this.countryCardAmountTxt, Strings.repository.InvalidAmount);
                succes = false;
            }
            else if (string.IsNullOrEmpty(cardNumberTxt.Text) || string.IsNullOrWhiteSpace(cardNumberTxt.Text))
            {
                requiredFieldsErrorProvider.SetError(cardNumberTxt, Strings.repository.RequiredField);
                succes = false;
            }
            else
            {
                // Each unselected combo gets its own error mark, so both can be flagged in one
                // pass.
                foreach (CustomLibrary.Controls.Custom.cComboBox combo in new CustomLibrary.Controls.Custom.cComboBox[] { this.cardBankDropDown, this.cardTypeDropDown }.Where(e => e.SelectedIndex < 0).ToArray())
                {
                    requiredFieldsErrorProvider.SetError(combo, Strings.repository.RequiredField);
                    succes = false;
                }
            }

            // The payment is recorded only when every check passed; otherwise the form stays open
            // with the error marks shown.
            if (succes == true)
            {
                ManualPaymentCompleted();
            }
        }

        /// <summary>
        /// amountToApply is in the functional currency and is what reduces the balance;
        /// amountToBeCollected is the country amount charged on the terminal.
        /// </summary>
        private async void MakePayment(decimal amountToApply, decimal amountToBeCollected)
        {
            // Same amount checks as SetPayment, but card number, bank and type are not required
            // since the terminal supplies the card data.
            if (amountToApply <= 0)
            {
                var dialog = new MessageDialogV1(Strings.repository.InvalidAmountTittle, "Especifique el monto a pagar.", DialogType.Alert);
                dialog.ShowDialog();
                this.requiredFieldsErrorProvider.SetError(this.countryCardAmountTxt, Strings.repository.InvalidAmount);
                return;
            }

            if (Math.Round(amountToApply, 2) > Math.Round(this.pending_amount, 2))
            {
                var dialog = new MessageDialogV1(Strings.repository.InvalidAmountTittle, Strings.repository.InvalidCardAmount, DialogType.Alert);
                dialog.ShowDialog();
                this.requiredFieldsErrorProvider.SetError(this.countryCardAmountTxt, Strings.repository.InvalidAmount);
                return;
            }

            // Tax rate on the taxed base after discount, e.g. TaxAmount 16 over (100 - 0) gives
            // 0.16. With no tax the rate is 0, so the terminal gets no tax part.
            decimal tax_rate = AppRepository.invoiceHeaderTemporary.TaxAmount > decimal.Zero ? AppRepository.invoiceHeaderTemporary.TaxAmount / (AppRepository.invoiceHeaderTemporary.AmountWithTax - AppRepository.invoiceHeaderTemporary.DiscountAmountWithTax) : 0;
            // Tax part contained in the local amount sent to the terminal, e.g. 116 collected at
            // rate 0.16 gives 116 - 116 / 1.16 = 16. It is rounded to 2 places, halves away from
            // zero.
            decimal big_tip = Math.Round(amountToBeCollected - (amountToBeCollected / (1 + tax_rate)), 2, MidpointRounding.AwayFromZero);

            // The progress dialog is shown modeless with this form as owner and closed as soon as
            // the terminal call returns, whatever the result.
            CustomLibrary.Controls.Dialogs.ProgressDialogFunTest progressDialog = new CustomLibrary.Controls.Dialogs.ProgressDialogFunTest();
            progressDialog.Show(this);

            // The terminal sale returns only a flag; the card data of a successful sale is read
            // afterwards from VerifoneRepository.currentVoucher.
            bool success = await VerifoneRepository.Sale(amountToBeCollected, big_tip);

            progressDialog.Close();

            if (success)
            {
                PaymentCompleted(amountToApply, amountToBeCollected, VerifoneRepository.currentVoucher);
            }

            else
            {
                // On failure the terminal's own message is shown and nothing is deducted or
                // recorded.
                var dialog = new MessageDialogV1("Error en pago con tarjeta", VerifoneRepository.returnMessage, DialogType.Alert);
                dialog.ShowDialog();
                return;
            }
        }
        
        private void PaymentCompleted(decimal amountApplied, decimal amountToBeCollected, Entities.POS.Vouchers voucher)
        {
            // Deducts in the functional currency, e.g. pending 150 with 100 applied leaves 50.
            this.pending_amount -= amountApplied;

            // Terminal payments keep only the card number and card type from the voucher, leave
            // bank, expiration and name blank, and end with the flag false.
            Entities.POS.PaymentDetail paymentDetail = new Entities.POS.PaymentDetail
                (
                    "TC",
                    voucher.CardNumber ?? string.Empty,
                    amountApplied,
                    "",
                    "",
                    "",
                    voucher.CardType ?? string.Empty,
                    "",
                    "",
                    "",
                    amountToBeCollected,
                    AppRepository.countryCurrency.Symbol.Trim(),
                    false
                );

            this.paymentDetails.Add(paymentDetail);
            ShowPaymentDetail(paymentDetail);

            // A remainder that rounds to 0.00, such as 0.004, counts as fully paid and closes the
            // dialog with Yes; otherwise Initialize suggests the new balance.
            if (Math.Round(this.pending_amount, 2) > 0)
            {
                Initialize();
            }
            else
            {
                // DialogResult.Yes closes the modal dialog and tells the caller the balance was
                // fully covered.
                this.DialogResult = DialogResult.Yes;
            }

        }

        private void ManualPaymentCompleted()
        {
            // card_amount is the converted value checked by SetPayment, so the balance never goes
            // below zero by more than rounding.
            this.pending_amount -= this.card_amount;

            Entities.POS.CardType cardType = GetCardType();
            string cardTypeName = cardType != null ? cardType.CardTypeName : string.Empty;
            // The id is turned into text, and a missing card type gives an empty string instead of
            // failing.
            string cardTypeId = cardType?.CardTypeId.ToString() ?? string.Empty;

            Entities.POS.Bank bank = GetBank();
            string bankCode = bank != null ? bank.BankCode : string.Empty;
            string bankName = bank != null ? bank.BankName : string.Empty;

            // Manual payments carry the keyed card number, bank, type, expiration and name, and
            // end with the flag true, unlike terminal payments.
            Entities.POS.PaymentDetail paymentDetail = new Entities.POS.PaymentDetail
                (
                    "TC",
                    GetCardNumber(),
                    this.card_amount,
                    bankCode,
                    bankName,
                    cardTypeId,
                    cardTypeName,
                    GetCardExpiration(),
                    GetCardName(),
                    "",
                    this.country_currency_card_amount,
                    AppRepository.countryCurrency.Symbol.Trim(),
                    true
                );

            this.paymentDetails.Add(paymentDetail);
            ShowPaymentDetail(paymentDetail);

            // Same completion rule as PaymentCompleted: any remaining cent keeps the form open and
            // refills the amount.
            if (Math.Round(this.pending_amount, 2) > 0)
            {
                Initialize();
            }
            else
            {
                this.DialogResult = DialogResult.Yes;
            }
        }

        // Metodo que carga los detalles
        private void LoadPaymentDetails()
        {
            // Se cargan los detalles de tarjeta existentes
            List<Entities.POS.PaymentDetail> paymentDetails = AppRepository.invoiceHeaderTemporary?.PaymentDetails?.Where(x => x.DocumentType?.Equals("TC") ?? false).ToList() ?? new List<Entities.POS.PaymentDetail>();

            // Only rows whose DocumentType is "TC" are shown; with no temporary invoice or no
            // details the panel stays hidden.
            if (!paymentDetails.Any()) { return; }

            foreach (Entities.POS.PaymentDetail payment in paymentDetails)
            {
                this.ShowPaymentDetail(payment);
            }
        }

        // Metodo para mostrar detalles individuales
        private void ShowPaymentDetail(Entities.POS.PaymentDetail paymentDetail)
        {
            // Fixed sizing and no docking let the flow panel place each row itself.
            DorneRo.UserControls.CardRow payment = new DorneRo.UserControls.CardRow(paymentDetail)
            {
                AutoSize = false,
                Dock = DockStyle.None,
                Anchor = AnchorStyles.None
            };
            paymentDetailsListFLP.Controls.Add(payment);
            paymentDetailsListFLP.ScrollControlIntoView(payment);
            // The row's index is its position in the panel after it is added, so the first row
            // gets 0.
            payment.SetIndex(paymentDetailsListFLP.Controls.GetChildIndex(payment));
            // Widens the form the first time a row appears; later calls change nothing.
            ShowPaymentsPanel();
        }

        // Metodos adicionales
        private void CardTypeDropDown_SelectedIndexChanged(object sender, EventArgs e)
        {
            Entities.POS.CardType cardType = GetCardType();

            if (cardType != null)
            {
                // The name is trimmed for the card preview; an empty selection clears the label.
                this.cardTypeLbl.Text = cardType.CardTypeName?.Trim();
            }
            else
            {
                cardTypeLbl.Text = string.Empty;
            }
        }

        private void CardBankDropDown_SelectedIndexChanged(object sender, EventArgs e)
        {
            Entities.POS.Bank bank = GetBank();

            if (bank != null)
            {
                this.bankNameLabel.Text = bank.BankName;
            }
            else
            {
                bankNameLabel.Text = "";
            }
        }

        private void CardNumberTxt_TextChanged(object sender, EventArgs e)
        {
            string defaultCardNumber = "X X X X  -  X X X X  -  X X X X  -  ";

            if (cardNumberTxt.Text != null && !string.IsNullOrEmpty(cardNumberTxt.Text.Trim()))
            {
                // The preview keeps a fixed masked prefix and appends the typed digits, e.g. 1234
                // shows as the mask followed by 1234.
                cardNumberLabel.Text = defaultCardNumber + cardNumberTxt.Text.Trim();
            }
            else
            {
                cardNumberLabel.Text = defaultCardNumber + "X X X X";
            }
        }

        private void CardNameTxt_TextChanged(object sender, EventArgs e)
        {
            // Mirrors the typed name onto the card preview, trimmed.
            cardNameLabel.Text = string.IsNullOrEmpty(cardNameTxt.Text) ? "" : cardNameTxt.Text.Trim();
        }

        private void FillExpirationYearCombo()
        {
            int currentYear = int.Parse(DateTime.Now.Year.ToString());

            // Adds ten entries, from the current year up to nine years after it.
            for (int i = 0; i < 10; i++)
            {
                this.cardExpirationYearCB.Items.Add((currentYear + i).ToString());
            }
        }

        private void SetCardExpiration()
        {
            string defaultCardExpiration = "Venc. 00/00";

            // The preview updates only when both combos have a selection, a two-character month
            // and a four-character year, and shows only the year's last two digits, e.g. 07 with a
            // year ending in 31 gives Venc. 07/31; otherwise it resets to the default.
            this.cardExpirationLabel.Text = (this.cardExpirationMonthCB.SelectedIndex >= 0 && this.cardExpirationYearCB.SelectedIndex >= 0 && !string.IsNullOrEmpty(this.cardExpirationMonthCB.Text) && !string.IsNullOrEmpty(this.cardExpirationYearCB.Text) && this.cardExpirationMonthCB.Text.Length == 2 && this.cardExpirationYearCB.Text.Length == 4) ? "Venc. " + this.cardExpirationMonthCB.Text.Trim() + "/" + this.cardExpirationYearCB.Text.Substring(2) : defaultCardExpiration;
        }
        private void CardExpirationMonthCB_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and control keys reach the month combo.
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void CardExpirationYearCB_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void CardExpirationMonthCB_Leave(object sender, EventArgs e)
        {
            if (this.cardExpirationMonthCB.Text.Length > 0)
            {
                int month;
                // Text that is not a number in 1 to 12 is cleared; a valid one is zero-padded,
                // e.g. 7 becomes 07.
                if (!int.TryParse(this.cardExpirationMonthCB.Text, out month) || month < 1 || month > 12)
                {
                    this.cardExpirationMonthCB.Text = "";
                }
                else
                {
                    this.cardExpirationMonthCB.Text = month.ToString("D2");
                    this.cardExpirationMonthCB.SelectionStart = this.cardExpirationMonthCB.Text.Length;
                }

                // The preview is refreshed in both cases, so a cleared month resets it to the
                // default.
                SetCardExpiration();
            }
        }

        private void CardExpirationYearCB_Leave(object sender, EventArgs e)
        {
            if (this.cardExpirationYearCB.Text.Length > 0)
            {
                int year;
                // Text that does not parse leaves year at 0 and is written back as 0000.
                int.TryParse(this.cardExpirationYearCB.Text, out year);
                this.cardExpirationYearCB.Text = year.ToString("D4");
                this.cardExpirationYearCB.SelectionStart = this.cardExpirationYearCB.Text.Length;
                SetCardExpiration();
            }
        }

        private void CardNameTxt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The name box takes letters, spaces and control keys only.
            if (!char.IsLetter(e.KeyChar) && !char.IsControl(e.KeyChar) && !char.IsWhiteSpace(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        // Metodo para esconder detalles - hotfix para mostrar formulario largo
        private void HidePaymentsPanel()
        {
            // Resizes and recenters only when the panel is actually visible, so repeated calls do
            // not move the form.
            if (this.paymentDetailsListFLP.Visible)
            {
                this.paymentDetailsListFLP.Visible = false;
                this.Width = 780;
                this.CenterToScreen();
            }

        }

        // Metodo para mostrar detalles - hotfix para mostrar formulario largo
        private void ShowPaymentsPanel()
        {
            // Widens to make room for the rows and recenters, only when the panel was hidden.
            if (!this.paymentDetailsListFLP.Visible)
            {
                this.paymentDetailsListFLP.Visible = true;
                this.Width = 1024;
                this.CenterToScreen();
            }

        }
    }
}
