/*
 * Turns the pending temporary invoice into a credit invoice for one customer, shown as a modal
 * dialog. Load shows the invoice amount, fills the NCF type list and looks up any customer code
 * passed to the constructor. Enter in the code box or the search button fills the customer panels,
 * after merging in a matching RNC record. Accept runs a fixed series of credit checks and, only if
 * all pass, writes the customer and NCF type into the shared AppRepository.invoiceHeaderTemporary
 * and closes with OK. The selectedCustomer field carries the chosen customer from the lookup to
 * those checks.
 */
using BusinessLayer.Repositories.POS;
using CustomLibrary.Controls.Dialogs;
using Entities.POS;
using Entities;
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using CustomLibrary.Controls.Custom;
using DorneRo.Strings;

namespace DorneRo.Forms
{
    public partial class CustomerCreditForm : CustomLibrary.Controls.Forms.ToolbarForm
    {
        /// <summary>
        /// Window class style bit that CreateParams ORs in so the form is drawn with a drop shadow.
        /// </summary>
        private const int CS_DROPSHADOW = 0x00020000;

        /// <summary>
        /// Set by FillCustomer and cleared by ClearCustomer; SetCredit does nothing while it is
        /// null.
        /// </summary>
        Customer selectedCustomer = null;

        /// <summary>
        /// The trimmed code is put in the text box so that LoadCustomer, run from Load, searches it
        /// at once; with the default empty code the add-customer panel stays shown.
        /// </summary>
        public CustomerCreditForm(string customerCode = "")
        {
            InitializeComponent();

            customerCodeTxt.parentForm = this;
            socialReasonTxt.parentForm = this;
            customerCodeTxt.UseVirtualKeyboard = AppRepository.settings.VirtualKeyboard;
            socialReasonTxt.UseVirtualKeyboard = AppRepository.settings.VirtualKeyboard;

            customerCodeTxt.Text = customerCode?.Trim();
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ClassStyle = cp.ClassStyle | CS_DROPSHADOW;
                return cp;
            }
        }

        /// <summary>
        /// Starts with the add panel shown and the info panel hidden until a customer is found. The
        /// amount is shown as the currency symbol, then "$", then the formatted amount. The NCF
        /// list is filled before LoadCustomer because FillCustomer sets the dropdown's
        /// SelectedIndex.
        /// </summary>
        private void CustomerCreditForm_Load(object sender, EventArgs e)
        {
            panelAddCustomer.Visible = true;
            panelCustomerInfo.Visible = false;

            pendingAmountLbl.Text = AppRepository.functionalCurrency.Symbol + "$" + AppRepository.invoiceHeaderTemporary.Amount.ToString(repository.AmountDecimalFormat);

            FillNcfTypes();
            LoadCustomer();
        }

        /// <summary>
        /// FillCustomer picks an entry by position (type number minus one), so the order of this
        /// list decides which type gets selected.
        /// </summary>
        private void FillNcfTypes()
        {
            ncfTypeDropDown.DataSource = NcfRepository.GetNcfTypesForPos();
            ncfTypeDropDown.ValueMember = MiroVia.Ncf.NcfType.GetValueMember();
            ncfTypeDropDown.DisplayMember = MiroVia.Ncf.NcfType.GetDisplayMember();
        }
    
        /// <summary>
        /// Shared Click handler for the exit, cancel, accept and search buttons; it dispatches on
        /// the sender.
        /// </summary>
        private void Func_Click(object sender, EventArgs e)
        {
            if (sender == exitButton)
            {
                Cancelar();
            }
            else if (sender == cancelBtn)
            {
                Cancelar();
            }
            else if (sender == acceptBtn)
            {
                SetCredit();
            }
            else if (sender == searchCustomerBtn)
            {
                OpenCustomerSearch();
            }
        }

        /// <summary>
        /// Wired to both the code box and the form: Enter only reloads when it comes from the code
        /// box, and Escape only cancels when the form raises it. SuppressKeyPress keeps the key
        /// from reaching the control.
        /// </summary>
        private void Func_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Return:
                    if (sender == customerCodeTxt)
                    {
                        e.SuppressKeyPress = true;
                        LoadCustomer();
                    }
                    break;
                case Keys.Escape:
                    if (sender == this)
                    {
                        e.SuppressKeyPress = true;
                        Cancelar();
                    }
                    break;
            }
        }

        /// <summary>
        /// Hides both virtual keyboards before setting DialogResult, which closes the modal form.
        /// </summary>
        public void Cancelar()
        {
            customerCodeTxt.HideKeyboard();
            socialReasonTxt.HideKeyboard();
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// A blank code does nothing. The spinner is hidden again on both paths after the lookup.
        /// An error shows a dialog and keeps the current display, while a missing customer clears
        /// it. Being async void, callers continue before the lookup finishes.
        /// </summary>
        private async void LoadCustomer()
        {
            if (string.IsNullOrEmpty(customerCodeTxt.Text.Trim()))
            {
                return;
            }

            searchProgressbar.Visible = true;

            Response<Customer> customerResponse = await CustomerRepository.Get(customerCodeTxt.Text.Trim());
            if (customerResponse.Error)
            {
                new MessageDialogV2(repository.UnexpectedErrorTittle, customerResponse.ResponseError.Message, DialogType.Error, customerResponse.ResponseError.Exception).ShowDialog();
                searchProgressbar.Visible = false;
                return;
            }

            if (customerResponse.ReturnedObject != null)
            {
                FillCustomer(customerResponse.ReturnedObject);
            }
            else
            {
                ClearCustomer();
            }

            searchProgressbar.Visible = false;

            return;
        }

        /// <summary>
        /// Searches RNC data by the trimmed customer name only. A match overrides the NCF type when
        /// its id is non-zero and the RNC when it is non-empty. The Customer object passed in is
        /// changed in place and then becomes selectedCustomer.
        /// </summary>
        private async void FillCustomer(Customer customer)
        {
            CustomerRnc customerRnc = await SearchRnc("", customer.Name.Trim(), "");

            if (customerRnc != null)
            {
                if (customerRnc.NcfTypeId != 0)
                {
                    customer.NcfType = customerRnc.NcfTypeId.ToString();
                }

                if (customerRnc.Rnc.Length > 0)
                {
                    customer.Rnc = customerRnc.Rnc;
                }
            }

            selectedCustomer = customer;
            customerCodeTxt.Text = customer.CustomerCode;
            customerNameLabel.Text = customer.Name?.Trim();
            addressLabel.Text = customer.FullAddress;
            rncLbl.Text = "RNC: " + customer.Rnc?.Trim();
            phoneLabel.Text = customer.Phones;
            idCardLabel.Text = customer.IdentificationCard?.Trim();
            conditionsLabel.Text = customer.CreditConditions.ToString() + " días";
            socialReasonTxt.Text = customer.BusinessName;
            discountLabel.Text = customer.DiscountPercent.ToString() + "%";
            // An empty type or a value outside 1..5 selects index 1; otherwise the index is the
            // value minus one. For example, "3" selects index 2, while "7" or "" selects index 1.
            ncfTypeDropDown.SelectedIndex = customer.NcfType.Trim().Length < 1 || Convert.ToInt32(customer.NcfType) < 1 || Convert.ToInt32(customer.NcfType) > 5
                ? 1
                : Convert.ToInt32(customer.NcfType) - 1;

            panelAddCustomer.Visible = false;
            panelCustomerInfo.Visible = true;
        }
        /// <summary>
        /// The discount label and NCF selection keep their old values, but the info panel that
        /// shows them is hidden.
        /// </summary>
        private void ClearCustomer()
        {
            selectedCustomer = null;
            customerNameLabel.Text = "";
            addressLabel.Text = "";
            rncLbl.Text = "RNC:";
            phoneLabel.Text = "";
            idCardLabel.Text = "";
            conditionsLabel.Text = "";
            socialReasonTxt.Text = "";

            panelAddCustomer.Visible = true;
            panelCustomerInfo.Visible = false;
        }

        /// <summary>
        /// Seeds the search form with the current code. Only an OK result with a customer is used,
        /// and it goes straight to FillCustomer without the repository lookup in LoadCustomer.
        /// </summary>
        private void OpenCustomerSearch()
        {
            CustomerSearchForm customerSearchForm = new CustomerSearchForm(customerCodeTxt.Text.Trim());

            if (customerSearchForm.ShowDialog() != DialogResult.OK || customerSearchForm.customer == null)
            {
                return;
            }

            FillCustomer(customerSearchForm.customer);
        }

        /// <summary>
        /// Returns a record only when exactly one matches. An error (after showing a dialog), an
        /// empty or null list, or several matches all give null. For example, two companies with
        /// the same name give null, so FillCustomer leaves the customer's RNC and NCF type as they
        /// were.
        /// </summary>
        private async Task<CustomerRnc> SearchRnc(string rnc = "", string socialReason = "", string phone = "")
        {
            Response<CustomerRnc> customerRncResponse = await CustomerRepository.GetCustomerRnc(rnc, socialReason, phone);

            if (customerRncResponse.Error)
            {
                new MessageDialogV2(repository.UnexpectedErrorTittle, customerRncResponse.ResponseError.Message, DialogType.Error, customerRncResponse.ResponseError.Exception).ShowDialog();
                return null;
            }

            if (customerRncResponse.ReturnedObjectList == null || customerRncResponse.ReturnedObjectList.Count <= 0)
            {
                return null;
            }

            if (!customerRncResponse.ReturnedObjectList.Count.Equals(1))
            {
                return null;
            }

            return customerRncResponse.ReturnedObjectList[0];
        }

        /// <summary>
        /// Checks run in this order: confirmation, closed credit, authorization, credit limit,
        /// overdue bills, RNC for the NCF type. Each failure shows a dialog and returns, leaving
        /// the invoice header untouched.
        /// </summary>
        private async void SetCredit()
        {
            if (selectedCustomer == null)
            {
                return;
            }

            if(new YesNoDialogV1("Factura a crédito", "¿Desea registrar esta factura a crédito?", default(DialogColor), "Cancelar", "Registrar").ShowDialog() != DialogResult.Yes)
            {
                return;
            }

            if (selectedCustomer.ClosedCredit.Equals("S"))
            {
                new SmallMessageDialogV2("Crédito cerrado", "Cliente posee el crédito cerrado, favor de comunicarse con el departamento de CXC.", DialogType.Alert).ShowDialog();
                return;
            }

            // For authorization type 2, the authorization must carry the same calendar date as the
            // cashbox balancing date.
            if (selectedCustomer.AuthorizationType.Equals(2) && !selectedCustomer.AuthorizationDate.Date.Equals(AppRepository.cashboxBalancing.Date.Date))
            {
                new SmallMessageDialogV2("Sin autorización", "Cliente especificado debe ser autorizado para realizar esta factura, favor dirigirse al departamento de crédito.", DialogType.Alert).ShowDialog();
                return;
            }

            // With limit 10000, balance 8000 and amount 2500, the invoice is blocked because 2500
            // > 2000, and 2000 is shown as available. With balance 12000 the available amount
            // would be -2000, so 0 is shown instead.
            if (AppRepository.invoiceHeaderTemporary.Amount > selectedCustomer.CreditLimit - selectedCustomer.Balance)
            {
                decimal availableCredit = (selectedCustomer.CreditLimit - selectedCustomer.Balance) > 0 ? (selectedCustomer.CreditLimit - selectedCustomer.Balance) : 0;

                new MessageDialogV2("Crédito sobrepasado", $"Cliente especificado sobrepasa su limite de credito, favor dirigirse al departamento de credito.\n\n" +
                    $"Límite de crédito: {selectedCustomer.CreditLimit.ToString(repository.AmountDecimalFormat)}\n" +
                    $"Balance pendiente: {selectedCustomer.Balance.ToString(repository.AmountDecimalFormat)}\n" +
                    $"Crédito disponible: {availableCredit.ToString(repository.AmountDecimalFormat)}\n", DialogType.Alert, null).ShowDialog();
                return;
            }

            Response<Customer> overdueResponse = await CustomerRepository.ValidateOverDueBills(
                AppRepository.company.CompanyCustomerCatalogCode, 
                selectedCustomer.CustomerCode, 
                AppRepository.cashboxBalancing.Date, 
                1);

            if(overdueResponse.Error)
            {
                new MessageDialogV2(repository.UnexpectedErrorTittle, overdueResponse.ResponseError.Message, DialogType.Error, overdueResponse.ResponseError.Exception).ShowDialog();
                return;
            }

            // Any non-empty validation message from the overdue check blocks the credit invoice.
            if (overdueResponse != null && !overdueResponse.ReturnedObject.ValidationMessage.Equals(""))
            {
                new MessageDialogV2("Facturas vencidas", overdueResponse.ReturnedObject.ValidationMessage, DialogType.Alert, overdueResponse.ResponseError.Exception).ShowDialog();
                return;
            }

            MiroVia.Ncf.NcfType ncfType = (MiroVia.Ncf.NcfType)ncfTypeDropDown.SelectedItem;

            // NCF type id 1 needs a non-blank customer RNC.
            if (ncfType != null && ncfType.Id == 1 && string.IsNullOrWhiteSpace(selectedCustomer.Rnc))
            {
                new MessageDialogV2("RNC inválido", $"RNC del cliente inválido para este tipo de comprobante [{ncfType.Name}].", DialogType.Alert, null).ShowDialog();
                return;
            }

            // Only reached after every check passes. Employee invoices are recalculated in the
            // country currency after the customer is set.
            AppRepository.invoiceHeaderTemporary.SetCreditInvoice(selectedCustomer);
            AppRepository.invoiceHeaderTemporary.SetNcfType(ncfType.Id, ncfType.Code, ncfType.Name);
            if (selectedCustomer.IsEmployee)
            {
                AppRepository.invoiceHeaderTemporary.Recalculate(AppRepository.countryCurrency);
            }
            DialogResult = DialogResult.OK;
        }
    }
}
