/*
 * Collects the customer, deposit and notes for the sale held in
 * AppRepository.invoiceHeaderTemporary and attaches them to that sale as a Layaway. Load shows the
 * total and the minimum deposit and looks up any customer code passed in; the search button can
 * replace that customer. The accept button and the End key both run GenerateLayaway.
 * GenerateLayaway validates the input, fills the shared sale header and calls the repository. The
 * saving flag keeps a second press from starting another save while one is awaited.
 */
using BusinessLayer.Repositories.POS;
using CustomLibrary.Controls.Dialogs;
using DorneRo.Repository;
using DorneRo.Strings;
using Entities.POS;
using System;
using System.Threading;
using System.Windows.Forms;

namespace DorneRo.Forms
{
    /// <summary>
    /// Turns the sale in progress into a layaway: the customer (an existing one, or a new one by
    /// name and phone), the cash deposit (at least the company's minimum percentage) and two
    /// notes. LayawayRepository.GenerateLayaway saves the layaway and its deposit; the receipt is
    /// printed and the dialog closes with OK.
    /// </summary>
    public partial class LayawayForm : CustomLibrary.Controls.Forms.ToolbarForm
    {
        private readonly string sellerCode;
        /// <summary>
        /// Null until Load or the search finds a customer; while it is null, whatever is typed is
        /// saved as a new customer.
        /// </summary>
        private Customer customer;
        /// <summary>
        /// Set once validation passes and cleared only when saving fails, since on success the
        /// dialog closes.
        /// </summary>
        private bool saving;

        public LayawayForm(string customerCode, string sellerCode)
        {
            InitializeComponent();
            Text = lblTitle.Text = "Apartado";
            this.sellerCode = sellerCode;
            customerCodeTxt.Text = customerCode;
        }

        /// <summary>
        /// The total times the company's percentage, rounded to cents with halves away from zero:
        /// 15% of 100.10 is 15.015, which is shown and required as 15.02. Without company settings
        /// the percentage is 0, and so is the minimum.
        /// </summary>
        private decimal MinimumDeposit => Math.Round(AppRepository.invoiceHeaderTemporary.Amount * (AppRepository.companySettings?.LayawayMinimumPercentage ?? 0) / 100, 2, MidpointRounding.AwayFromZero);

        private async void LayawayForm_Load(object sender, EventArgs e)
        {
            amountLbl.Text = $"Total: {AppRepository.invoiceHeaderTemporary.Amount.ToString(repository.AmountDecimalFormat)}    Abono mínimo: {MinimumDeposit.ToString(repository.AmountDecimalFormat)}";
            // Written with the current culture's separator, which decimal.TryParse in
            // GenerateLayaway also reads, so the prefilled minimum passes the check unchanged.
            depositTxt.Text = MinimumDeposit.ToString("0.00");

            if (!string.IsNullOrEmpty(customerCodeTxt.Text.Trim()))
            {
                var response = await CustomerRepository.Get(customerCodeTxt.Text.Trim());
                // On an error or an unknown code nothing is set, and the fields stay as typed.
                if (!response.Error && response.ReturnedObject != null)
                    SetCustomer(response.ReturnedObject);
            }

            customerNameTxt.Focus();
        }

        private void SetCustomer(Customer customer)
        {
            this.customer = customer;
            // Every field is overwritten, so a later search replaces what was typed.
            customerCodeTxt.Text = customer.CustomerCode?.Trim();
            customerNameTxt.Text = customer.Name?.Trim();
            phoneTxt.Text = customer.Phones?.Trim();
            addressTxt.Text = customer.Address?.Trim();
        }

        private void SearchCustomer()
        {
            using (var form = new CustomerSearchForm(customerCodeTxt.Text.Trim()))
            {
                if (form.ShowDialog() == DialogResult.OK && form.customer != null)
                    SetCustomer(form.customer);
            }
        }

        private void Func_Click(object sender, EventArgs e)
        {
            if (sender == searchCustomerBtn)
                SearchCustomer();
            else if (sender == acceptBtn)
                GenerateLayaway();
            else if (sender == cancelBtn || sender == exitButton)
                DialogResult = DialogResult.Cancel;
        }

        private void Func_KeyDown(object sender, KeyEventArgs e)
        {
            // SuppressKeyPress keeps Escape and End from reaching the focused text box.
            if (e.KeyCode == Keys.Escape)
            {
                e.SuppressKeyPress = true;
                DialogResult = DialogResult.Cancel;
            }
            else if (e.KeyCode == Keys.End)
            {
                e.SuppressKeyPress = true;
                GenerateLayaway();
            }
        }

        /// <summary>
        /// The customer goes on the layaway as entered: an existing customer whose phone was
        /// changed gets the new phone saved, and one typed in by hand is new.
        /// </summary>
        private Customer GetLayawayCustomer()
        {
            string phone = phoneTxt.Text.Trim();
            // An existing customer is changed in place, so the form's customer field carries the
            // typed values afterwards.
            var layawayCustomer = customer ?? new Customer { NewCustomer = true };

            // Both sides are trimmed before comparing, so a stored " 555 " against a typed "555"
            // is no change. A new customer always gets UpdatePhone false.
            layawayCustomer.UpdatePhone = customer != null && !string.Equals(customer.Phones?.Trim(), phone);
            layawayCustomer.Name = customerNameTxt.Text.Trim();
            layawayCustomer.Phones = phone;
            layawayCustomer.Address = addressTxt.Text.Trim();
            layawayCustomer.CreditConditions = AppRepository.companySettings?.LayawayDaysCondition ?? 0;

            return layawayCustomer;
        }

        private async void GenerateLayaway()
        {
            if (saving)
                return;

            // Unparsable text leaves deposit at 0, which the range check below rejects.
            decimal.TryParse(depositTxt.Text.Trim(), out decimal deposit);

            // A name is always required, but a phone only for a new customer; an existing one was
            // found by code.
            if (string.IsNullOrEmpty(customerNameTxt.Text.Trim()) || (customer == null && string.IsNullOrEmpty(phoneTxt.Text.Trim())))
            {
                new MessageDialogV2("Cliente", "Digite el nombre y el teléfono del cliente.", DialogType.Alert).ShowDialog();
                customerNameTxt.Focus();
                return;
            }

            // With a total of 200.00 and a minimum of 20.00, the deposit must be at least 20.00
            // and below 200.00, so a deposit equal to the total is refused. The <= 0 test matters
            // when the minimum is 0.
            if (deposit < MinimumDeposit || deposit <= 0 || deposit >= AppRepository.invoiceHeaderTemporary.Amount)
            {
                new MessageDialogV2("Abono inválido", $"El abono debe ser de al menos {MinimumDeposit.ToString(repository.AmountDecimalFormat)} y menor que el total del apartado.", DialogType.Alert).ShowDialog();
                depositTxt.Focus();
                depositTxt.SelectAll();
                return;
            }

            saving = true;

            // An empty seller code keeps the seller the sale already has, while the Layaway itself
            // gets the code as passed.
            if (!string.IsNullOrEmpty(sellerCode))
                AppRepository.invoiceHeaderTemporary.SellerCode = sellerCode;

            // Attached to the shared sale header because GenerateLayaway takes no arguments; the
            // whole deposit is recorded as cash.
            AppRepository.invoiceHeaderTemporary.Layaway = new Layaway
            {
                Customer = GetLayawayCustomer(),
                SellerCode = sellerCode,
                AdvancePaymentAmount = deposit,
                CashAmount = deposit,
                NoteOne = noteOneTxt.Text.Trim(),
                NoteTwo = noteTwoTxt.Text.Trim()
            };

            var response = await LayawayRepository.GenerateLayaway();

            if (response.Error)
            {
                new MessageDialogV2(repository.UnexpectedErrorTittle, $"Error al generar el apartado:\n\n{response.ResponseError.Message}", response.MessageType, response.ResponseError.Exception).ShowDialog();
                // Cleared so the operator can correct the data and press accept again; the Layaway
                // on the header is rebuilt on the next attempt.
                saving = false;
                return;
            }

            // The receipt is printed first; the thread closes the dialog once printing is done.
            await PosRepository.PrintLayawayInProcess(new Thread(() => Invoke(new Action(() => DialogResult = DialogResult.OK))), this, 1);
        }
    }
}
