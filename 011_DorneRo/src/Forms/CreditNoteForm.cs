/*
 * Collects the customer, cost center, credit note type, collector, currency and rate for a credit
 * note, and lists the customer's receivable invoices in a grid where only the applied-amount
 * column can be edited. Load fills the combo boxes one after another. When the form is opened for
 * an invoice return, it then copies the customer and amount from AppRepository.returnInProcess,
 * locks those fields and loads the invoices. Details_ListChanged keeps the total boxes under the
 * grid in step with the bound list. On save the form checks the amounts and selections, builds a
 * CreditNote, stores it on AppRepository.returnInProcess and closes with OK, whichever way it was
 * opened.
 */
using BusinessLayer.Repositories.POS;
using CustomLibrary.Controls.Forms;
using Entities;
using Entities.POS;
using DorneRo.Properties;
using DorneRo.Strings;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using CLibrary = CustomLibrary.Controls.Custom;
using CDialogs = CustomLibrary.Controls.Dialogs;

namespace DorneRo.Forms
{
    public partial class CreditNoteForm : ToolbarForm
    {
        /// <summary>
        /// Windows draws a shadow around the form because CS_DROPSHADOW is OR-ed into the window
        /// class style; it belongs in ClassStyle, not Style.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                const int CS_DROPSHADOW = 0x00020000;
                CreateParams cp = base.CreateParams;
                cp.ClassStyle |= CS_DROPSHADOW;
                return cp;
            }
        }

        /// <summary>
        /// Set once by the constructor. When true, Load fills the fields from the return in process
        /// and LoadCurrencies prefers the return's currency.
        /// </summary>
        private readonly bool fromInvoiceReturn;
        /// <summary>
        /// LoadReceivableInvoices replaces this with a new list that has the totals handler
        /// attached. Until then it is empty, so SaveCreditNote finds no applied amount and stops at
        /// its first check.
        /// </summary>
        private BindingList<CreditNoteDetail> creditNoteDetails = new BindingList<CreditNoteDetail>();

        public CreditNoteForm(bool fromInvoiceReturn = false)
        {
            InitializeComponent();
            Text = "Nota de crédito";
            this.fromInvoiceReturn = fromInvoiceReturn;
        }

        #region Events
        /// <summary>
        /// The designer marks the grid and every column read-only. Here the grid is opened again
        /// and only the applied-amount column is left editable, so users can type just the amount
        /// for each invoice. With AutoGenerateColumns off, binding fills the designer's columns by
        /// DataPropertyName instead of adding one column per property.
        /// </summary>
        private async void CreditNoteForm_Load(object sender, EventArgs e)
        {
            dgData.AutoGenerateColumns = false;
            dgData.ReadOnly = false;

            AmountApplied.ReadOnly = false;

            InvoiceCode.ReadOnly = PromissoryNote.ReadOnly = Date.ReadOnly = ExpirationDate.ReadOnly = InvoiceBalance.ReadOnly =
            BalanceAfterPayment.ReadOnly = Note.ReadOnly = true;

            // Each combo is awaited before the next one loads. LoadCurrencies runs synchronously
            // because it reads the in-memory currency list. SetInvoiceReturn must come last,
            // because it reads the currency that LoadCurrencies selects.
            await LoadCostCenters();
            await LoadCreditNoteTypes();
            await LoadCollectors();
            LoadCurrencies();

            if (this.fromInvoiceReturn) SetInvoiceReturn();
        }

        /// <summary>
        /// One handler serves the buttons and picks the action by sender. nextBtn, printBtn and
        /// newBtn also raise it but match no branch, so their clicks do nothing here.
        /// </summary>
        private void Fun_Click(object sender, EventArgs e)
        {
            if (sender == cancelBtn)
            {
                Cancel();
            }
            else if (sender == exitButton)
            {
                Cancel();
            }
            else if (sender == searchCustomerBtn)
            {
                OpenCustomerSearch();
            }
            else if (sender == saveBtn)
            {
                SaveCreditNote();
            }
        }

        /// <summary>
        /// Return looks the customer up only when the code box raised the event, and Escape cancels
        /// only when the form itself raised it. SuppressKeyPress keeps the key from reaching the
        /// control after it is handled.
        /// </summary>
        private async void Func_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Return:

                    if (sender == customerCodeTxt)
                    {
                        e.SuppressKeyPress = true;
                        await LoadCustomer();
                    }
                    break;

                case Keys.Escape:

                    if (sender == this)
                    {
                        e.SuppressKeyPress = true;
                        Cancel();
                    }
                    break;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// On a modally shown form, setting DialogResult closes it and hands Cancel back to the
        /// caller.
        /// </summary>
        private void Cancel()
        {
            DialogResult = DialogResult.Cancel;
        }

        private async Task LoadCostCenters()
        {
            try
            {
                Response<CostCenter> response = await CostCenterRepository.GetAll();

                // An error response shows its message and leaves this combo unbound. The method
                // returns normally, so Load goes on with the next list.
                if (response.Error)
                {
                    new CDialogs.MessageDialogV2(repository.UnexpectedErrorTittle, response.ResponseError.Message ?? "", CDialogs.DialogType.Error, response.ResponseError.Exception).ShowDialog();
                    return;
                }

                costCenterCb.DataSource = response.ReturnedObjectList;
                costCenterCb.ValueMember = CostCenter.GetValueMember();
                costCenterCb.DisplayMember = CostCenter.GetDisplayMember();
                // On an empty list, selecting index 0 throws ArgumentOutOfRangeException, and the
                // catch below reports it after the DataSource is already bound.
                costCenterCb.SelectedIndex = 0;
            }
            catch (Exception exception)
            {
                new CDialogs.MessageDialogV2(repository.UnexpectedErrorTittle, exception.Message ?? "", CDialogs.DialogType.Error, exception, Resources.ic_error_white_96).ShowDialog();
            }
        }

        /// <summary>
        /// Follows the same pattern as LoadCostCenters: on an error response the types combo stays
        /// unbound, and an empty list is reported by the catch.
        /// </summary>
        private async Task LoadCreditNoteTypes()
        {
            try
            {
                Response<CreditNoteType> response = await CreditNoteRepository.GetTypes();

                if (response.Error)
                {
                    new CDialogs.MessageDialogV2(repository.UnexpectedErrorTittle, response.ResponseError.Message ?? "", CDialogs.DialogType.Error, response.ResponseError.Exception).ShowDialog();
                    return;
                }

                creditNoteTypeCb.DataSource = response.ReturnedObjectList;
                creditNoteTypeCb.ValueMember = CreditNoteType.GetValueMember();
                creditNoteTypeCb.DisplayMember = CreditNoteType.GetDisplayMember();
                creditNoteTypeCb.SelectedIndex = 0;
            }
            catch (Exception exception)
            {
                new CDialogs.MessageDialogV2(repository.UnexpectedErrorTittle, exception.Message ?? "", CDialogs.DialogType.Error, exception, Resources.ic_error_white_96).ShowDialog();
            }
        }

        /// <summary>
        /// Fills the collector combo in the same way. Its selection later becomes the collector on
        /// the return in process.
        /// </summary>
        private async Task LoadCollectors()
        {
            try
            {
                var response = await CollectorRepository.GetAll();

                if (response.Error)
                {
                    new CDialogs.MessageDialogV2(repository.UnexpectedErrorTittle, response.ResponseError.Message ?? "", CDialogs.DialogType.Error, response.ResponseError.Exception).ShowDialog();
                    return;
                }

                collectorCb.DataSource = response.ReturnedObjectList;
                collectorCb.ValueMember = Collector.GetValueMember();
                collectorCb.DisplayMember = Collector.GetDisplayMember();
                collectorCb.SelectedIndex = 0;
            }
            catch (Exception exception)
            {
                new CDialogs.MessageDialogV2(repository.UnexpectedErrorTittle, exception.Message ?? "", CDialogs.DialogType.Error, exception, Resources.ic_error_white_96).ShowDialog();
            }
        }

        private void LoadCurrencies()
        {
            try
            {
                // A return with a positive CurrencyId uses that currency as the default; otherwise
                // the first currency flagged FunctionalCurrency is used. If neither exists,
                // defaultCurrency is null, reading its CurrencyId throws, and the catch reports it
                // after the combo is bound.
                var defaultCurrency =
                    fromInvoiceReturn && AppRepository.returnInProcess.CurrencyId > 0
                        ? AppRepository.GetCurrency(AppRepository.returnInProcess.CurrencyId)
                        : AppRepository.currencies.Where(c => c.FunctionalCurrency).FirstOrDefault();

                currencyCb.DataSource = AppRepository.currencies;
                currencyCb.ValueMember = Currency.GetValueMember();
                currencyCb.DisplayMember = Currency.GetDisplayMember();
                // The item is chosen by CurrencyId from the bound list, so the selection is one of
                // the list's own objects.
                currencyCb.SelectedItem = AppRepository.currencies.FirstOrDefault(x => x.CurrencyId == defaultCurrency.CurrencyId);
            }
            catch (Exception exception)
            {
                new CDialogs.MessageDialogV2(repository.UnexpectedErrorTittle, exception.Message ?? "", CDialogs.DialogType.Error, exception, Resources.ic_error_white_96).ShowDialog();
            }
        }

        /// <summary>
        /// A blank or whitespace-only code clears the name without calling the repository. An error
        /// response keeps the previous name, and a code with no match clears it.
        /// </summary>
        private async Task LoadCustomer()
        {
            if (string.IsNullOrEmpty(customerCodeTxt.Text.Trim()))
            {
                customerNameTxt.Text = string.Empty;
                return;
            }

            var response = await CustomerRepository.Get(customerCodeTxt.Text.Trim());

            if (response.Error)
            {
                new CDialogs.MessageDialogV2(repository.UnexpectedErrorTittle, response.ResponseError.Message, CDialogs.DialogType.Error, response.ResponseError.Exception).ShowDialog();
                return;
            }

            if (response.ReturnedObject != null)
            {
                customerNameTxt.Text = response.ReturnedObject.Name;
            }

            else
            {
                customerNameTxt.Text = string.Empty;
            }
        }

        /// <summary>
        /// The search starts from the typed code. The fields change only when the dialog returns OK
        /// with a customer, so cancelling keeps the earlier values.
        /// </summary>
        private void OpenCustomerSearch()
        {
            var customerSearchForm = new CustomerSearchForm(customerCodeTxt.Text.Trim());

            if (customerSearchForm.ShowDialog() != DialogResult.OK) return;
            if (customerSearchForm.customer == null) return;

            customerCodeTxt.Text = customerSearchForm.customer.CustomerCode;
            customerNameTxt.Text = customerSearchForm.customer.Name;
        }

        /// <summary>
        /// Shows the selected currency's rate in AmountDecimalFormat, or "0.00" when nothing is
        /// selected. SaveCreditNote compares the box text against this same formatting.
        /// </summary>
        private void CurrencyCb_SelectedIndexChanged(object sender, EventArgs e)
        {
            var currency = currencyCb.SelectedItem as Currency;
            currencyRateTxt.Text = currency != null ? currency.Rate.ToString(repository.AmountDecimalFormat) : "0.00";
        }

        /// <summary>
        /// Locks the customer, search and amount so the note stays tied to the return. It then
        /// awaits the name lookup before loading invoices, since both use the code set here. Load
        /// does not await this async void method, so Load finishes before the invoices arrive.
        /// </summary>
        private async void SetInvoiceReturn()
        {
            customerCodeTxt.Enabled = searchCustomerBtn.Enabled = amountTxt.Enabled = false;

            customerCodeTxt.Text = AppRepository.returnInProcess.CustomerCode;
            amountTxt.Text = AppRepository.returnInProcess.Amount.ToString(repository.AmountDecimalFormat);

            await LoadCustomer();

            await LoadReceivableInvoices();
        }

        /// <summary>
        /// Invoices are requested for the trimmed customer code and the selected currency, or
        /// currency 0 when none is selected. An error response returns silently and leaves the
        /// previous list and grid in place.
        /// </summary>
        private async Task LoadReceivableInvoices()
        {
            var currency = currencyCb.SelectedItem as Currency;

            var response = await ReceivableInvoiceRepository.GetAll(customerCodeTxt.Text.Trim(), currency?.CurrencyId ?? 0);

            if (response.Error)
            {
                return;
            }

            // A fresh list gets the handler attached exactly once. Each Add below raises
            // ListChanged, so the totals update row by row while loading.
            creditNoteDetails = new BindingList<CreditNoteDetail>();
            creditNoteDetails.ListChanged += Details_ListChanged;

            foreach (var invoice in response.ReturnedObjectList)
            {
                var creditNoteDetail = new CreditNoteDetail(invoice);

                // For a return, the row whose trimmed invoice code matches the return's invoice
                // gets the whole return amount; every other row starts at zero. Example: a return
                // of 500 on invoice "F-10 " with rows F-09 and F-10 gives applied amounts 0 and
                // 500.
                creditNoteDetail.AppliedAmount = (fromInvoiceReturn && creditNoteDetail.InvoiceCode.Trim().Equals(AppRepository.returnInProcess.InvoiceCode.Trim())) ? AppRepository.returnInProcess.Amount : decimal.Zero;

                creditNoteDetails.Add(creditNoteDetail);
            }

            // Clearing the DataSource first makes the grid rebind fully to the new list. The
            // CurrencyManager refresh then redraws the rows from that list.
            dgData.DataSource = null;
            dgData.DataSource = creditNoteDetails;
            (dgData.BindingContext[dgData.DataSource] as CurrencyManager).Refresh();
        }

        /// <summary>
        /// All four totals are recomputed from the whole list on every change. Example: balances
        /// 300 and 700 with applied amounts 0 and 500 show a count of 2, a balance of 1000 and an
        /// applied total of 500, each then formatted.
        /// </summary>
        private void Details_ListChanged(object sender, ListChangedEventArgs e)
        {
            invoiceQuantityLbl.Text = creditNoteDetails.Count().ToString();
            invoicesBalanceLbl.Text = creditNoteDetails.Sum(d => d.InvoiceBalance).ToString(repository.AmountDecimalFormat);

            appliedAmountLbl.Text = creditNoteDetails.Sum(d => d.AppliedAmount).ToString(repository.AmountDecimalFormat);
            balanceAfterPaymentLbl.Text = creditNoteDetails.Sum(d => d.BalanceAfterPayment).ToString(repository.AmountDecimalFormat);
        }

        /// <summary>
        /// The checks run in order, and the first failure shows a dialog and leaves the form open:
        /// some applied amount must be positive, the applied total must equal the return amount,
        /// and a collector and a type must be selected. Example: a return of 500 with applied
        /// amounts 200 and 250 totals 450 and fails the second check.
        /// </summary>
        private void SaveCreditNote()
        {
            var HasAppliedAmount = creditNoteDetails.Any(d => d.AppliedAmount > decimal.Zero);
            var appliedAmount = creditNoteDetails.Sum(d => d.AppliedAmount);

            if (!HasAppliedAmount)
            {
                new CDialogs.MessageDialogV2("Monto inválido", "Para totalizar debes especificar el monto a cobrar.", CDialogs.DialogType.Alert).ShowDialog();
                return;
            }

            // The comparison is exact decimal equality, so 499.99 against 500.00 is rejected.
            if (appliedAmount != AppRepository.returnInProcess.Amount)
            {
                new CDialogs.MessageDialogV2("Monto inválido", "Monto aplicado no cuadra con el monto del documento, favor de revisar.", CDialogs.DialogType.Alert).ShowDialog();
                return;
            }

            // Set collector
            AppRepository.returnInProcess.Collector = (Collector)collectorCb.SelectedItem;
            // The selection is written onto the return before it is checked, so a failed check
            // leaves null stored on returnInProcess.
            if (AppRepository.returnInProcess.Collector == null)
            {
                new CDialogs.MessageDialogV2("Cobrador", "Debe especificar el cobrador para la nota de crédito.", CDialogs.DialogType.Alert).ShowDialog();
                return;
            }

            // Set credit note type
            AppRepository.returnInProcess.CreditNoteType = (CreditNoteType)creditNoteTypeCb.SelectedItem;
            if (AppRepository.returnInProcess.CreditNoteType == null)
            {
                new CDialogs.MessageDialogV2("Tipo Nota de Crédito", "Debe especificar el tipo de nota de crédito.", CDialogs.DialogType.Alert).ShowDialog();
                return;
            }

            // Most fields are copied from the return in process, and the user, cashier and cashbox
            // come from the session on AppRepository. Note1 depends on IsPartialRefund. Only rows
            // with a positive applied amount become details.
            var creditNote = new CreditNote
            {
                CompanyCode = AppRepository.company.CompanyCode,
                TransactionCode = "NC",

                Amount = AppRepository.returnInProcess.Amount,

                DocumentDate = AppRepository.returnInProcess.Date,
                CollectorCode = AppRepository.returnInProcess.Collector.CollectorCode,
                CollectorName = AppRepository.returnInProcess.Collector.CollectorName,

                DocumentAccount = AppRepository.returnInProcess.CreditNoteType.NcTypeCode,
                Discount = AppRepository.returnInProcess.DiscountAmount,
                Note1 = AppRepository.returnInProcess.IsPartialRefund() ? "ABONO A CUENTA" : "SALDO A CUENTA",

                InvoiceCode = AppRepository.returnInProcess.InvoiceCode,

                CostCenterCode = AppRepository.returnInProcess.CostCenterCode,
                InvoiceCostCenterCode = AppRepository.returnInProcess.InvoiceCostCenterCode,

                UserId = AppRepository.user.UserId,
                User = AppRepository.user.Login,
                CashierCode = AppRepository.cashier.CashierCode,
                CashboxCode = AppRepository.cashbox.CashboxCode,
                InvoiceNcfNumber = AppRepository.returnInProcess.InvoiceNcf,
                InvoiceNcfDate = AppRepository.returnInProcess.Date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture),

                CurrencyId = AppRepository.returnInProcess.CurrencyId,
                ExchangeRate = AppRepository.returnInProcess.ExchangeRate,

                TaxAmount = AppRepository.returnInProcess.TaxAmount,

                Details = creditNoteDetails.Where(d => d.AppliedAmount > decimal.Zero).ToList()
            };

            // The currency picked in the dialog overrides the currency and rate copied from the
            // return. Edited text in the rate box overrides the currency's stored rate in turn. That
            // box is parsed with the current culture, so a "0.00" shown by the rate handler must
            // be readable in the same culture.
            var currency = (Currency)currencyCb.SelectedItem;

            // The stored rate is used first. A typed rate replaces it only if it parses and its
            // text differs from the stored rate formatted the same way. When the box still shows
            // the formatted stored rate, the unrounded stored value is kept.
            if (currency != null)
            {
                creditNote.CurrencyId = currency.CurrencyId;
                creditNote.ExchangeRate = currency.Rate;
                decimal rate;

                if (!string.IsNullOrWhiteSpace(currencyRateTxt.Text) && decimal.TryParse(currencyRateTxt.Text, out rate))
                {
                    if (currencyRateTxt.Text != currency.Rate.ToString(repository.AmountDecimalFormat))
                        creditNote.ExchangeRate = rate;
                }
                else
                {
                    // Empty or unparsable text shows a warning, resets the box to the stored rate
                    // and returns without closing, so the user can save again.
                    System.Windows.Forms.MessageBox.Show("Ingrese un valor numérico válido para la tasa de cambio.", "Tasa inválida", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    currencyRateTxt.Text = currency.Rate.ToString(repository.AmountDecimalFormat);
                    return;
                }
            }

            // The caller reads the built note from returnInProcess after the dialog returns OK.
            // Nothing is saved to a repository here.
            AppRepository.returnInProcess.CreditNote = creditNote;

            DialogResult = DialogResult.OK;
        }
        #endregion
    }
}
