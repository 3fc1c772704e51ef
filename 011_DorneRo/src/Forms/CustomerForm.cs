/*
 * Dialog that chooses a customer by code, shows the customer's details and hands the result back
 * through selectedCustomer with DialogResult.OK. A code given to the constructor, or typed into
 * the code box followed by Enter, is looked up by LoadCustomer, and the search button fills the
 * form from CustomerSearchForm's pick. FillCustomer and ClearCustomer keep selectedCustomer
 * matched to the text boxes and decide which boxes can be edited, based on the general settings.
 * On accept, SetCustomer either confirms the loaded customer, first saving a phone number if the
 * customer had none, or creates a new customer from the boxes. Any error response shows a dialog
 * and leaves the form open.
 */
namespace DorneRo.Forms
{
    using BusinessLayer.Repositories.POS;
    using CustomLibrary;
    using CustomLibrary.Controls.Dialogs;
    using Entities.POS;
    using DorneRo.Strings;
    using System;
    using System.Drawing;
    using System.Threading.Tasks;
    using System.Windows.Forms;

    public class CustomerForm : CustomLibrary.Controls.Forms.ToolbarForm
    {
        /// <summary>
        /// Window class style bit that CreateParams ORs into the class style so the form is drawn
        /// with a drop shadow.
        /// </summary>
        private const int CS_DROPSHADOW = 0x20000;

        /// <summary>
        /// Read by the caller after DialogResult.OK. It is set by FillCustomer, reset to null by
        /// ClearCustomer and replaced by the created customer in SetCustomer. Null means no
        /// existing customer is chosen, so accepting tries to create one.
        /// </summary>
        public Customer selectedCustomer;

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ClassStyle |= CS_DROPSHADOW;
                return cp;
            }
        }

        /// <summary>
        /// The code is only copied into the box here, and the lookup runs later in the Load
        /// handler. The default empty code makes that lookup clear the form.
        /// </summary>
        public CustomerForm(string customerCode = "")
        {
            InitializeComponent();

            Text = "Cliente";

            customerCodeTxt.Text = customerCode;
        }

        /// <summary>
        /// LoadCustomer returns early on a repository error without calling ClearCustomer. This
        /// step sets the editable state for that path too whenever no customer was loaded.
        /// </summary>
        private async void CustomerForm_Load(object sender, EventArgs e)
        {
            await LoadCustomer();

            if (selectedCustomer == null)
                customerPhoneTxt.Enabled =
                    customerNameTxt.Enabled =
                    customerAddressTxt.Enabled =
                    customerCityTxt.Enabled =
                    customerRncTxt.Enabled =
                    customerIdCardTxt.Enabled =
                    customerEmailTxt.Enabled = AppRepository.generalSettings.CreateCustomersCrm;
        }

        /// <summary>
        /// Shared click handler for the exit, cancel, accept and search buttons. It dispatches on
        /// which control raised the event.
        /// </summary>
        private void Func_Click(object sender, EventArgs e)
        {
            if (sender == exitButton)
                Cancel();

            if (sender == cancelBtn)
                Cancel();

            if (sender == acceptBtn)
                SetCustomer();

            if (sender == customerSearchBtn)
                OpenCustomerSearch();
        }

        /// <summary>
        /// Wired to both the form and the code box. Escape cancels only when the form itself is the
        /// sender. Enter in the code box reloads the customer, and SuppressKeyPress stops the key
        /// from being processed further by the control.
        /// </summary>
        private async void Func_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    {
                        if (sender == this)
                        {
                            e.SuppressKeyPress = true;

                            Cancel();
                        }

                        break;
                    }
                case Keys.Enter:
                    {
                        if (sender == customerCodeTxt)
                        {
                            e.SuppressKeyPress = true;

                            await LoadCustomer();
                        }

                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// Setting DialogResult on a form shown modally closes it and returns Cancel to the caller.
        /// </summary>
        public void Cancel()
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// The search starts from the trimmed code. If the dialog is cancelled or returns no
        /// customer, the current fields and selectedCustomer stay as they are.
        /// </summary>
        private void OpenCustomerSearch()
        {
            var form = new CustomerSearchForm(customerCodeTxt.Text.Trim());

            if (form.ShowDialog() != DialogResult.OK)
                return;

            if (form.customer == null)
                return;

            FillCustomer(form.customer);
        }

        /// <summary>
        /// A code that is blank after trimming clears the form. A repository error shows a dialog
        /// and changes nothing. A code with no match also clears the form, and that empties the
        /// code box the user typed in.
        /// </summary>
        private async Task LoadCustomer()
        {
            if (string.IsNullOrEmpty(customerCodeTxt.Text.Trim()))
            {
                ClearCustomer();
                return;
            }

            var customer = await CustomerRepository.Get(customerCodeTxt.Text.Trim());

            if (customer.Error)
            {
                new MessageDialogV2(repository.UnexpectedErrorTittle, customer.ResponseError.Message, DialogType.Error, customer.ResponseError.Exception).ShowDialog();
                return;
            }

            if (customer.ReturnedObject != null)
                FillCustomer(customer.ReturnedObject);
            else
                ClearCustomer();
        }

        /// <summary>
        /// Values are trimmed before display, and every box except the phone is locked. The phone
        /// box opens only when the stored phone is blank and ValidateNameAndPhoneInPos is on, so
        /// the user can supply the missing number that SetCustomer then saves.
        /// </summary>
        private void FillCustomer(Customer customer)
        {
            selectedCustomer = customer;

            customerCodeTxt.Text = customer.CustomerCode.Trim();
            customerNameTxt.Text = customer.Name.Trim();
            customerAddressTxt.Text = customer.Address.Trim();
            customerCityTxt.Text = customer.CityName.Trim();
            customerRncTxt.Text = customer.Rnc.Trim();
            customerIdCardTxt.Text = customer.IdentificationCard.Trim();
            customerPhoneTxt.Text = customer.Phones.Trim();
            customerEmailTxt.Text = customer.CustomerEmail.Trim();

            customerPhoneTxt.Enabled = (string.IsNullOrEmpty(customer.Phones.Trim()) && AppRepository.generalSettings.ValidateNameAndPhoneInPos);

            customerNameTxt.Enabled =
                customerAddressTxt.Enabled =
                customerCityTxt.Enabled =
                customerRncTxt.Enabled =
                customerIdCardTxt.Enabled =
                customerEmailTxt.Enabled = false;
        }

        /// <summary>
        /// Empties every box, including the code. The boxes become editable only when
        /// CreateCustomersCrm allows a new customer to be entered.
        /// </summary>
        private void ClearCustomer()
        {
            selectedCustomer = null;

            customerCodeTxt.Clear();
            customerNameTxt.Clear();
            customerAddressTxt.Clear();
            customerCityTxt.Clear();
            customerRncTxt.Clear();
            customerIdCardTxt.Clear();
            customerPhoneTxt.Clear();
            customerEmailTxt.Clear();

            customerPhoneTxt.Enabled =
                customerNameTxt.Enabled =
                customerAddressTxt.Enabled =
                customerCityTxt.Enabled =
                customerRncTxt.Enabled =
                customerIdCardTxt.Enabled =
                customerEmailTxt.Enabled = AppRepository.generalSettings.CreateCustomersCrm;
        }

        /// <summary>
        /// Builds the record for creation from the boxes, trimmed and upper-cased invariantly. It
        /// sets no customer code, takes the company code from the customer catalog, and marks the
        /// record as new.
        /// </summary>
        private Customer GetCustomer()
        {
            return new Customer
            {
                Name = customerNameTxt.Text.Trim().ToUpperInvariant(),
                Address = customerAddressTxt.Text.Trim().ToUpperInvariant(),
                CityName = customerCityTxt.Text.Trim().ToUpperInvariant(),
                Rnc = customerRncTxt.Text.Trim().ToUpperInvariant(),
                IdentificationCard = customerIdCardTxt.Text.Trim().ToUpperInvariant(),
                Phones = customerPhoneTxt.Text.Trim().ToUpperInvariant(),
                CustomerEmail = customerEmailTxt.Text.Trim().ToUpperInvariant(),
                CompanyCode = AppRepository.company.CompanyCustomerCatalogCode,
                NewCustomer = true
            };
        }

        /// <summary>
        /// With no customer selected and creation not allowed, pressing accept does nothing and
        /// shows no message.
        /// </summary>
        private async void SetCustomer()
        {
            if ((selectedCustomer == null) && !AppRepository.generalSettings.CreateCustomersCrm)
                return;

            // For an existing customer the stored name wins over the box. The box phone is used
            // only when the stored phone is blank: stored "" and box "555" give customerPhone
            // "555".
            string customerName = (selectedCustomer != null) ? selectedCustomer.Name.Trim() : customerNameTxt.Text.Trim();
            string customerPhone = (selectedCustomer != null && !string.IsNullOrWhiteSpace(selectedCustomer.Phones))
                ? selectedCustomer.Phones.Trim()
                : customerPhoneTxt.Text.Trim();

            if (string.IsNullOrEmpty(customerName))
            {
                new MessageDialogV2("Nombre del cliente", "Debe especificar el nombre del cliente.").ShowDialog();
                customerNameTxt.Focus();
                customerNameTxt.SelectAll();
                return;
            }

            // A phone number is required only when ValidateNameAndPhoneInPos is set. The name is
            // always required.
            if (string.IsNullOrEmpty(customerPhone) && AppRepository.generalSettings.ValidateNameAndPhoneInPos)
            {
                new MessageDialogV2("Teléfono del cliente", "Debe especificar el teléfono del cliente.").ShowDialog();
                customerPhoneTxt.Focus();
                customerPhoneTxt.SelectAll();
                return;
            }

            if (selectedCustomer != null)
            {
                // Actualiza el número de telefono del cliente
                if (string.IsNullOrWhiteSpace(selectedCustomer.Phones) && AppRepository.generalSettings.ValidateNameAndPhoneInPos && !string.IsNullOrEmpty(customerPhoneTxt.Text.Trim()))
                {
                    // The phone is assigned to selectedCustomer before the request and the previous
                    // value is restored if the request fails.
                    string previousPhone = selectedCustomer.Phones;
                    selectedCustomer.Phones = customerPhoneTxt.Text.Trim();
                    selectedCustomer.UpdatePhone = true;

                    // The customer object is changed in place before the request, with its
                    // UpdatePhone flag set. On failure only Phones is restored, and the form stays
                    // open.
                    var updateCustomer = await CustomerRepository.UpdatePhone(selectedCustomer);

                    if (updateCustomer.Error)
                    {
                        selectedCustomer.Phones = previousPhone;
                        new MessageDialogV2(repository.UnexpectedErrorTittle, updateCustomer.ResponseError.Message ?? "", DialogType.Error, updateCustomer.ResponseError.Exception).ShowDialog();
                        return;
                    }
                }

                DialogResult = DialogResult.OK;
            }
            else
            {
                var response = await CustomerRepository.CreateCustomer(GetCustomer());

                if (response.Error)
                {
                    new MessageDialogV2(repository.UnexpectedErrorTittle, response.ResponseError.Message ?? "", DialogType.Error, response.ResponseError.Exception).ShowDialog();
                    return;
                }

                // The caller receives the object returned by the repository, not the one
                // GetCustomer built.
                selectedCustomer = response.ReturnedObject;

                DialogResult = DialogResult.OK;
            }
        }



        #region Diseño
        /// <summary>
        /// Disposes the components container when disposing is true, then lets the base form
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Func_Click is wired to four buttons, Func_KeyDown to the code box and
        /// the form, and Load to CustomerForm_Load. exitButton and lblTitle are configured here but
        /// not declared in this class, so they come from ToolbarForm.
        /// </summary>
        private void InitializeComponent()
        {
            customerEmailTxt = new MetroFramework.Controls.MetroTextBox();
            customerPhoneTxt = new MetroFramework.Controls.MetroTextBox();
            customerIdCardTxt = new MetroFramework.Controls.MetroTextBox();
            customerRncTxt = new MetroFramework.Controls.MetroTextBox();
            customerCityTxt = new MetroFramework.Controls.MetroTextBox();
            customerAddressTxt = new MetroFramework.Controls.MetroTextBox();
            customerNameTxt = new MetroFramework.Controls.MetroTextBox();
            customerCodeTxt = new MetroFramework.Controls.MetroTextBox();
            cLabel2 = new CustomLibrary.Controls.Custom.cLabel();
            cLabel9 = new CustomLibrary.Controls.Custom.cLabel();
            cLabel6 = new CustomLibrary.Controls.Custom.cLabel();
            cLabel7 = new CustomLibrary.Controls.Custom.cLabel();
            cLabel8 = new CustomLibrary.Controls.Custom.cLabel();
            cLabel5 = new CustomLibrary.Controls.Custom.cLabel();
            cLabel4 = new CustomLibrary.Controls.Custom.cLabel();
            customerSearchBtn = new CustomLibrary.Controls.Custom.cSecundaryButton();
            label1 = new CustomLibrary.Controls.Custom.cLabel();
            cancelBtn = new CustomLibrary.Controls.Custom.cSecundaryButton();
            acceptBtn = new CustomLibrary.Controls.Custom.cPrimaryButton();
            SuspendLayout();
            // 
            // exitButton
            // 
            exitButton.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left));
            exitButton.Dock = DockStyle.Right;
            exitButton.FlatAppearance.BorderColor = Color.FromArgb(120, 144, 156);
            exitButton.FlatAppearance.BorderSize = 0;
            exitButton.FlatAppearance.MouseOverBackColor = Color.Transparent;
            exitButton.Location = new Point(483, 0);
            exitButton.Size = new Size(37, 37);
            exitButton.Click += Func_Click;
            // 
            // lblTitle
            // 
            lblTitle.Size = new Size(66, 21);
            lblTitle.Text = "Cliente";
            // 
            // customerEmailTxt
            // 
            // 
            // 
            // 
            customerEmailTxt.CustomButton.FlatStyle = FlatStyle.Flat;
            customerEmailTxt.CustomButton.Image = null;
            customerEmailTxt.CustomButton.Location = new Point(200, 2);
            customerEmailTxt.CustomButton.Name = "";
            customerEmailTxt.CustomButton.Size = new Size(17, 17);
            customerEmailTxt.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            customerEmailTxt.CustomButton.TabIndex = 1;
            customerEmailTxt.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            customerEmailTxt.CustomButton.UseSelectable = true;
            customerEmailTxt.CustomButton.Visible = false;
            customerEmailTxt.Lines = new string[0];
            customerEmailTxt.Location = new Point(268, 213);
            customerEmailTxt.MaxLength = 40;
            customerEmailTxt.Name = "customerEmailTxt";
            customerEmailTxt.PasswordChar = '\0';
            customerEmailTxt.ScrollBars = ScrollBars.None;
            customerEmailTxt.SelectedText = "";
            customerEmailTxt.SelectionLength = 0;
            customerEmailTxt.SelectionStart = 0;
            customerEmailTxt.ShortcutsEnabled = true;
            customerEmailTxt.Size = new Size(220, 22);
            customerEmailTxt.TabIndex = 273;
            customerEmailTxt.UseSelectable = true;
            customerEmailTxt.WaterMarkColor = Color.FromArgb(109, 109, 109);
            customerEmailTxt.WaterMarkFont = new Font("Segoe UI", 12F, FontStyle.Italic, GraphicsUnit.Pixel);
            // 
            // customerPhoneTxt
            // 
            // 
            // 
            // 
            customerPhoneTxt.CustomButton.FlatStyle = FlatStyle.Flat;
            customerPhoneTxt.CustomButton.Image = null;
            customerPhoneTxt.CustomButton.Location = new Point(210, 2);
            customerPhoneTxt.CustomButton.Name = "";
            customerPhoneTxt.CustomButton.Size = new Size(17, 17);
            customerPhoneTxt.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            customerPhoneTxt.CustomButton.TabIndex = 1;
            customerPhoneTxt.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            customerPhoneTxt.CustomButton.UseSelectable = true;
            customerPhoneTxt.CustomButton.Visible = false;
            customerPhoneTxt.Lines = new string[0];
            customerPhoneTxt.Location = new Point(32, 213);
            customerPhoneTxt.MaxLength = 30;
            customerPhoneTxt.Name = "customerPhoneTxt";
            customerPhoneTxt.PasswordChar = '\0';
            customerPhoneTxt.ScrollBars = ScrollBars.None;
            customerPhoneTxt.SelectedText = "";
            customerPhoneTxt.SelectionLength = 0;
            customerPhoneTxt.SelectionStart = 0;
            customerPhoneTxt.ShortcutsEnabled = true;
            customerPhoneTxt.Size = new Size(230, 22);
            customerPhoneTxt.TabIndex = 272;
            customerPhoneTxt.UseSelectable = true;
            customerPhoneTxt.WaterMarkColor = Color.FromArgb(109, 109, 109);
            customerPhoneTxt.WaterMarkFont = new Font("Segoe UI", 12F, FontStyle.Italic, GraphicsUnit.Pixel);
            // 
            // customerIdCardTxt
            // 
            // 
            // 
            // 
            customerIdCardTxt.CustomButton.FlatStyle = FlatStyle.Flat;
            customerIdCardTxt.CustomButton.Image = null;
            customerIdCardTxt.CustomButton.Location = new Point(200, 2);
            customerIdCardTxt.CustomButton.Name = "";
            customerIdCardTxt.CustomButton.Size = new Size(17, 17);
            customerIdCardTxt.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            customerIdCardTxt.CustomButton.TabIndex = 1;
            customerIdCardTxt.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            customerIdCardTxt.CustomButton.UseSelectable = true;
            customerIdCardTxt.CustomButton.Visible = false;
            customerIdCardTxt.Lines = new string[0];
            customerIdCardTxt.Location = new Point(268, 169);
            customerIdCardTxt.MaxLength = 13;
            customerIdCardTxt.Name = "customerIdCardTxt";
            customerIdCardTxt.PasswordChar = '\0';
            customerIdCardTxt.ScrollBars = ScrollBars.None;
            customerIdCardTxt.SelectedText = "";
            customerIdCardTxt.SelectionLength = 0;
            customerIdCardTxt.SelectionStart = 0;
            customerIdCardTxt.ShortcutsEnabled = true;
            customerIdCardTxt.Size = new Size(220, 22);
            customerIdCardTxt.TabIndex = 271;
            customerIdCardTxt.UseSelectable = true;
            customerIdCardTxt.WaterMarkColor = Color.FromArgb(109, 109, 109);
            customerIdCardTxt.WaterMarkFont = new Font("Segoe UI", 12F, FontStyle.Italic, GraphicsUnit.Pixel);
            // 
            // customerRncTxt
            // 
            // 
            // 
            // 
            customerRncTxt.CustomButton.FlatStyle = FlatStyle.Flat;
            customerRncTxt.CustomButton.Image = null;
            customerRncTxt.CustomButton.Location = new Point(210, 2);
            customerRncTxt.CustomButton.Name = "";
            customerRncTxt.CustomButton.Size = new Size(17, 17);
            customerRncTxt.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            customerRncTxt.CustomButton.TabIndex = 1;
            customerRncTxt.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            customerRncTxt.CustomButton.UseSelectable = true;
            customerRncTxt.CustomButton.Visible = false;
            customerRncTxt.Lines = new string[0];
            customerRncTxt.Location = new Point(32, 169);
            customerRncTxt.MaxLength = 14;
            customerRncTxt.Name = "customerRncTxt";
            customerRncTxt.PasswordChar = '\0';
            customerRncTxt.ScrollBars = ScrollBars.None;
            customerRncTxt.SelectedText = "";
            customerRncTxt.SelectionLength = 0;
            customerRncTxt.SelectionStart = 0;
            customerRncTxt.ShortcutsEnabled = true;
            customerRncTxt.Size = new Size(230, 22);
            customerRncTxt.TabIndex = 270;
            customerRncTxt.UseSelectable = true;
            customerRncTxt.WaterMarkColor = Color.FromArgb(109, 109, 109);
            customerRncTxt.WaterMarkFont = new Font("Segoe UI", 12F, FontStyle.Italic, GraphicsUnit.Pixel);
            // 
            // customerCityTxt
            // 
            // 
            // 
            // 
            customerCityTxt.CustomButton.FlatStyle = FlatStyle.Flat;
            customerCityTxt.CustomButton.Image = null;
            customerCityTxt.CustomButton.Location = new Point(200, 2);
            customerCityTxt.CustomButton.Name = "";
            customerCityTxt.CustomButton.Size = new Size(17, 17);
            customerCityTxt.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            customerCityTxt.CustomButton.TabIndex = 1;
            customerCityTxt.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            customerCityTxt.CustomButton.UseSelectable = true;
            customerCityTxt.CustomButton.Visible = false;
            customerCityTxt.Lines = new string[0];
            customerCityTxt.Location = new Point(268, 125);
            customerCityTxt.MaxLength = 30;
            customerCityTxt.Name = "customerCityTxt";
            customerCityTxt.PasswordChar = '\0';
            customerCityTxt.ScrollBars = ScrollBars.None;
            customerCityTxt.SelectedText = "";
            customerCityTxt.SelectionLength = 0;
            customerCityTxt.SelectionStart = 0;
            customerCityTxt.ShortcutsEnabled = true;
            customerCityTxt.Size = new Size(220, 22);
            customerCityTxt.TabIndex = 269;
            customerCityTxt.UseSelectable = true;
            customerCityTxt.WaterMarkColor = Color.FromArgb(109, 109, 109);
            customerCityTxt.WaterMarkFont = new Font("Segoe UI", 12F, FontStyle.Italic, GraphicsUnit.Pixel);
            // 
            // customerAddressTxt
            // 
            // 
            // 
            // 
            customerAddressTxt.CustomButton.FlatStyle = FlatStyle.Flat;
            customerAddressTxt.CustomButton.Image = null;
            customerAddressTxt.CustomButton.Location = new Point(210, 2);
            customerAddressTxt.CustomButton.Name = "";
            customerAddressTxt.CustomButton.Size = new Size(17, 17);
            customerAddressTxt.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            customerAddressTxt.CustomButton.TabIndex = 1;
            customerAddressTxt.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            customerAddressTxt.CustomButton.UseSelectable = true;
            customerAddressTxt.CustomButton.Visible = false;
            customerAddressTxt.Lines = new string[0];
            customerAddressTxt.Location = new Point(32, 125);
            customerAddressTxt.MaxLength = 85;
            customerAddressTxt.Name = "customerAddressTxt";
            customerAddressTxt.PasswordChar = '\0';
            customerAddressTxt.ScrollBars = ScrollBars.None;
            customerAddressTxt.SelectedText = "";
            customerAddressTxt.SelectionLength = 0;
            customerAddressTxt.SelectionStart = 0;
            customerAddressTxt.ShortcutsEnabled = true;
            customerAddressTxt.Size = new Size(230, 22);
            customerAddressTxt.TabIndex = 268;
            customerAddressTxt.UseSelectable = true;
            customerAddressTxt.WaterMarkColor = Color.FromArgb(109, 109, 109);
            customerAddressTxt.WaterMarkFont = new Font("Segoe UI", 12F, FontStyle.Italic, GraphicsUnit.Pixel);
            // 
            // customerNameTxt
            // 
            // 
            // 
            // 
            customerNameTxt.CustomButton.FlatStyle = FlatStyle.Flat;
            customerNameTxt.CustomButton.Image = null;
            customerNameTxt.CustomButton.Location = new Point(343, 2);
            customerNameTxt.CustomButton.Name = "";
            customerNameTxt.CustomButton.Size = new Size(17, 17);
            customerNameTxt.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            customerNameTxt.CustomButton.TabIndex = 1;
            customerNameTxt.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            customerNameTxt.CustomButton.UseSelectable = true;
            customerNameTxt.CustomButton.Visible = false;
            customerNameTxt.Lines = new string[0];
            customerNameTxt.Location = new Point(125, 81);
            customerNameTxt.MaxLength = 100;
            customerNameTxt.Name = "customerNameTxt";
            customerNameTxt.PasswordChar = '\0';
            customerNameTxt.ScrollBars = ScrollBars.None;
            customerNameTxt.SelectedText = "";
            customerNameTxt.SelectionLength = 0;
            customerNameTxt.SelectionStart = 0;
            customerNameTxt.ShortcutsEnabled = true;
            customerNameTxt.Size = new Size(363, 22);
            customerNameTxt.TabIndex = 267;
            customerNameTxt.UseSelectable = true;
            customerNameTxt.WaterMarkColor = Color.FromArgb(109, 109, 109);
            customerNameTxt.WaterMarkFont = new Font("Segoe UI", 12F, FontStyle.Italic, GraphicsUnit.Pixel);
            // 
            // customerCodeTxt
            // 
            // 
            // 
            // 
            customerCodeTxt.CustomButton.FlatStyle = FlatStyle.Flat;
            customerCodeTxt.CustomButton.Image = null;
            customerCodeTxt.CustomButton.Location = new Point(30, 2);
            customerCodeTxt.CustomButton.Name = "";
            customerCodeTxt.CustomButton.Size = new Size(17, 17);
            customerCodeTxt.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            customerCodeTxt.CustomButton.TabIndex = 1;
            customerCodeTxt.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            customerCodeTxt.CustomButton.UseSelectable = true;
            customerCodeTxt.CustomButton.Visible = false;
            customerCodeTxt.Lines = new string[0];
            customerCodeTxt.Location = new Point(32, 81);
            customerCodeTxt.MaxLength = 6;
            customerCodeTxt.Name = "customerCodeTxt";
            customerCodeTxt.PasswordChar = '\0';
            customerCodeTxt.ScrollBars = ScrollBars.None;
            customerCodeTxt.SelectedText = "";
            customerCodeTxt.SelectionLength = 0;
            customerCodeTxt.SelectionStart = 0;
            customerCodeTxt.ShortcutsEnabled = true;
            customerCodeTxt.Size = new Size(50, 22);
            customerCodeTxt.TabIndex = 265;
            customerCodeTxt.UseSelectable = true;
            customerCodeTxt.WaterMarkColor = Color.FromArgb(109, 109, 109);
            customerCodeTxt.WaterMarkFont = new Font("Segoe UI", 12F, FontStyle.Italic, GraphicsUnit.Pixel);
            customerCodeTxt.KeyDown += Func_KeyDown;
            // 
            // cLabel2
            // 
            cLabel2.AutoSize = true;
            cLabel2.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cLabel2.ForeColor = Color.FromArgb(64, 64, 64);
            cLabel2.ImeMode = ImeMode.NoControl;
            cLabel2.Location = new Point(122, 62);
            cLabel2.Name = "cLabel2";
            cLabel2.Size = new Size(120, 16);
            cLabel2.TabIndex = 281;
            cLabel2.Text = "Nombre del cliente";
            cLabel2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // cLabel9
            // 
            cLabel9.AutoSize = true;
            cLabel9.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cLabel9.ForeColor = Color.FromArgb(64, 64, 64);
            cLabel9.ImeMode = ImeMode.NoControl;
            cLabel9.Location = new Point(266, 194);
            cLabel9.Name = "cLabel9";
            cLabel9.Size = new Size(41, 16);
            cLabel9.TabIndex = 280;
            cLabel9.Text = "Email";
            cLabel9.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // cLabel6
            // 
            cLabel6.AutoSize = true;
            cLabel6.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cLabel6.ForeColor = Color.FromArgb(64, 64, 64);
            cLabel6.ImeMode = ImeMode.NoControl;
            cLabel6.Location = new Point(266, 150);
            cLabel6.Name = "cLabel6";
            cLabel6.Size = new Size(50, 16);
            cLabel6.TabIndex = 279;
            cLabel6.Text = "Cédula";
            cLabel6.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // cLabel7
            // 
            cLabel7.AutoSize = true;
            cLabel7.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cLabel7.ForeColor = Color.FromArgb(64, 64, 64);
            cLabel7.ImeMode = ImeMode.NoControl;
            cLabel7.Location = new Point(30, 150);
            cLabel7.Name = "cLabel7";
            cLabel7.Size = new Size(36, 16);
            cLabel7.TabIndex = 278;
            cLabel7.Text = "RNC";
            cLabel7.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // cLabel8
            // 
            cLabel8.AutoSize = true;
            cLabel8.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cLabel8.ForeColor = Color.FromArgb(64, 64, 64);
            cLabel8.ImeMode = ImeMode.NoControl;
            cLabel8.Location = new Point(266, 106);
            cLabel8.Name = "cLabel8";
            cLabel8.Size = new Size(50, 16);
            cLabel8.TabIndex = 277;
            cLabel8.Text = "Ciudad";
            cLabel8.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // cLabel5
            // 
            cLabel5.AutoSize = true;
            cLabel5.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cLabel5.ForeColor = Color.FromArgb(64, 64, 64);
            cLabel5.ImeMode = ImeMode.NoControl;
            cLabel5.Location = new Point(29, 106);
            cLabel5.Name = "cLabel5";
            cLabel5.Size = new Size(64, 16);
            cLabel5.TabIndex = 276;
            cLabel5.Text = "Dirección";
            cLabel5.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // cLabel4
            // 
            cLabel4.AutoSize = true;
            cLabel4.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cLabel4.ForeColor = Color.FromArgb(64, 64, 64);
            cLabel4.ImeMode = ImeMode.NoControl;
            cLabel4.Location = new Point(30, 194);
            cLabel4.Name = "cLabel4";
            cLabel4.Size = new Size(61, 16);
            cLabel4.TabIndex = 275;
            cLabel4.Text = "Teléfono";
            cLabel4.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // customerSearchBtn
            // 
            customerSearchBtn.BackColor = Color.White;
            customerSearchBtn.FlatAppearance.BorderColor = Color.FromArgb(126, 87, 194);
            customerSearchBtn.FlatStyle = FlatStyle.Flat;
            customerSearchBtn.focusable = false;
            customerSearchBtn.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            customerSearchBtn.ForeColor = Color.White;
            customerSearchBtn.Image = DorneRo.Properties.Resources.ic_binoculars_18;
            customerSearchBtn.ImeMode = ImeMode.NoControl;
            customerSearchBtn.Location = new Point(88, 81);
            customerSearchBtn.Name = "customerSearchBtn";
            customerSearchBtn.Size = new Size(31, 22);
            customerSearchBtn.TabIndex = 266;
            customerSearchBtn.TextAlign = ContentAlignment.BottomCenter;
            customerSearchBtn.TextImageRelation = TextImageRelation.ImageAboveText;
            customerSearchBtn.UseVisualStyleBackColor = false;
            customerSearchBtn.Click += Func_Click;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label1.ForeColor = Color.FromArgb(64, 64, 64);
            label1.ImeMode = ImeMode.NoControl;
            label1.Location = new Point(30, 62);
            label1.Name = "label1";
            label1.Size = new Size(48, 16);
            label1.TabIndex = 274;
            label1.Text = "Cliente";
            label1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // cancelBtn
            // 
            cancelBtn.BackColor = Color.White;
            cancelBtn.FlatStyle = FlatStyle.Flat;
            cancelBtn.focusable = false;
            cancelBtn.Font = new Font("Microsoft Sans Serif", 12F);
            cancelBtn.ForeColor = Color.IndianRed;
            cancelBtn.ImeMode = ImeMode.NoControl;
            cancelBtn.Location = new Point(264, 264);
            cancelBtn.Name = "cancelBtn";
            cancelBtn.Size = new Size(163, 50);
            cancelBtn.TabIndex = 283;
            cancelBtn.Text = "Cancelar";
            cancelBtn.UseVisualStyleBackColor = false;
            cancelBtn.Click += Func_Click;
            // 
            // acceptBtn
            // 
            acceptBtn.BackColor = Color.FromArgb(0, 150, 136);
            acceptBtn.FlatAppearance.BorderSize = 0;
            acceptBtn.FlatStyle = FlatStyle.Flat;
            acceptBtn.Font = new Font("Microsoft Sans Serif", 12F);
            acceptBtn.ForeColor = Color.White;
            acceptBtn.ImeMode = ImeMode.NoControl;
            acceptBtn.Location = new Point(95, 264);
            acceptBtn.Name = "acceptBtn";
            acceptBtn.Size = new Size(163, 50);
            acceptBtn.TabIndex = 282;
            acceptBtn.Text = "Aceptar";
            acceptBtn.UseVisualStyleBackColor = false;
            acceptBtn.Click += Func_Click;
            // 
            // CustomerForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.GhostWhite;
            ClientSize = new Size(520, 350);
            Controls.Add(cancelBtn);
            Controls.Add(acceptBtn);
            Controls.Add(customerEmailTxt);
            Controls.Add(customerPhoneTxt);
            Controls.Add(customerIdCardTxt);
            Controls.Add(customerRncTxt);
            Controls.Add(customerCityTxt);
            Controls.Add(customerAddressTxt);
            Controls.Add(customerNameTxt);
            Controls.Add(customerCodeTxt);
            Controls.Add(cLabel2);
            Controls.Add(cLabel9);
            Controls.Add(cLabel6);
            Controls.Add(cLabel7);
            Controls.Add(cLabel8);
            Controls.Add(cLabel5);
            Controls.Add(cLabel4);
            Controls.Add(customerSearchBtn);
            Controls.Add(label1);
            Name = "CustomerForm";
            Text = "CustomerForm";
            Load += CustomerForm_Load;
            KeyDown += Func_KeyDown;
            Controls.SetChildIndex(label1, 0);
            Controls.SetChildIndex(customerSearchBtn, 0);
            Controls.SetChildIndex(cLabel4, 0);
            Controls.SetChildIndex(cLabel5, 0);
            Controls.SetChildIndex(cLabel8, 0);
            Controls.SetChildIndex(cLabel7, 0);
            Controls.SetChildIndex(cLabel6, 0);
            Controls.SetChildIndex(cLabel9, 0);
            Controls.SetChildIndex(cLabel2, 0);
            Controls.SetChildIndex(customerCodeTxt, 0);
            Controls.SetChildIndex(customerNameTxt, 0);
            Controls.SetChildIndex(customerAddressTxt, 0);
            Controls.SetChildIndex(customerCityTxt, 0);
            Controls.SetChildIndex(customerRncTxt, 0);
            Controls.SetChildIndex(customerIdCardTxt, 0);
            Controls.SetChildIndex(customerPhoneTxt, 0);
            Controls.SetChildIndex(customerEmailTxt, 0);
            Controls.SetChildIndex(acceptBtn, 0);
            Controls.SetChildIndex(cancelBtn, 0);
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion

        #region Definicion de campos
        /// <summary>
        /// Container that Dispose releases when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private MetroFramework.Controls.MetroTextBox customerEmailTxt;
        private MetroFramework.Controls.MetroTextBox customerPhoneTxt;
        private MetroFramework.Controls.MetroTextBox customerIdCardTxt;
        private MetroFramework.Controls.MetroTextBox customerRncTxt;
        private MetroFramework.Controls.MetroTextBox customerCityTxt;
        private MetroFramework.Controls.MetroTextBox customerAddressTxt;
        private MetroFramework.Controls.MetroTextBox customerNameTxt;
        private MetroFramework.Controls.MetroTextBox customerCodeTxt;
        private CustomLibrary.Controls.Custom.cLabel cLabel2;
        private CustomLibrary.Controls.Custom.cLabel cLabel9;
        private CustomLibrary.Controls.Custom.cLabel cLabel6;
        private CustomLibrary.Controls.Custom.cLabel cLabel7;
        private CustomLibrary.Controls.Custom.cLabel cLabel8;
        private CustomLibrary.Controls.Custom.cLabel cLabel5;
        private CustomLibrary.Controls.Custom.cLabel cLabel4;
        private CustomLibrary.Controls.Custom.cSecundaryButton customerSearchBtn;
        private CustomLibrary.Controls.Custom.cLabel label1;
        private CustomLibrary.Controls.Custom.cSecundaryButton cancelBtn;
        private CustomLibrary.Controls.Custom.cPrimaryButton acceptBtn;
        #endregion
    }
}
