/*
 * Lets the user pick a customer for a caller that reads the public fields after a modal show:
 * pressing Enter in the code box looks the code up through the repository, the search button opens
 * a search dialog, and either route fills both boxes and the customer field. Accepting, or Enter
 * in the name box, copies the trimmed texts into customerCode and customerName and closes with OK.
 * Cancel, the toolbar exit button or Escape close with Cancel.
 */
using System;
using System.Windows.Forms;
using BusinessLayer.Repositories.POS;
using CustomLibrary.Controls.Dialogs;
using Entities;
using Entities.POS;
using Padding = System.Windows.Forms.Padding;

namespace DorneRo.Forms
{
    public partial class ChooseCustomerForm : CustomLibrary.Controls.Forms.ToolbarForm {
        public string customerCode;
        public string customerName;
        public Customer customer;

        /// <summary>
        /// Adds one bit to the window class style of the base parameters; the change applies when
        /// the window handle is created.
        /// </summary>
        protected override CreateParams CreateParams {
            get {
                var parms = base.CreateParams;
                parms.ClassStyle |= 0x0002_0000; //NOCLOSE
                return parms;
            }
        }

        /// <summary>
        /// Both text boxes need this form as parent and take the virtual keyboard setting from the
        /// app settings.
        /// </summary>
        public ChooseCustomerForm() {
            InitializeComponent();

            codeTxt.parentForm = this;
            codeTxt.UseVirtualKeyboard = AppRepository.settings.VirtualKeyboard;

            nameTxt.parentForm = this;
            nameTxt.UseVirtualKeyboard = AppRepository.settings.VirtualKeyboard;
        }

        private void Fun_Click(object sender, EventArgs e) {
            if (sender == acceptBtn) {
                SetCustomer();
            } else if (sender == cancelBtn) {
                Cancel();
            } else if (sender == exitButton) {
                Cancel();
            }
        }

        /// <summary>
        /// Enter in the code box moves focus to the name box before the lookup starts. Escape
        /// counts only when the form itself raised the event.
        /// </summary>
        private void Func_KeyDown(object sender, KeyEventArgs e) {
            switch (e.KeyCode) {
                case Keys.Return:
                    if (sender == codeTxt) {
                        e.SuppressKeyPress = true;
                        nameTxt.Focus();

                        LoadCustomer();
                    } else if(sender == nameTxt) {
                        e.SuppressKeyPress = true;
                        nameTxt.HideKeyboard();

                        SetCustomer();
                    }

                    break;

                case Keys.Escape:
                    if(sender == this) {
                        e.SuppressKeyPress = true;
                        Cancel();
                    }

                    break;
            }
        }

        private void Cancel() {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// An empty or blank code does nothing. An unknown code clears both boxes, including the
        /// typed code. The spinner is hidden again on both the error path and the normal path.
        /// </summary>
        private async void LoadCustomer() {
            if (string.IsNullOrEmpty(codeTxt.Text.Trim()))
                return;

            searchProgressbar.Visible = true;
            Response<Customer> res = await CustomerRepository.Get(codeTxt.Text.Trim());

            if (res.Error) {
                new MessageDialogV2(Strings.repository.UnexpectedErrorTittle, res.ResponseError.Message, CustomLibrary.Controls.Dialogs.DialogType.Error, res.ResponseError.Exception).ShowDialog();
                searchProgressbar.Visible = false;
                return;
            }

            if (res.ReturnedObject != null) {
                FillCustomer(res.ReturnedObject);
            } 
            else {
                ClearCustomer();
            }

            searchProgressbar.Visible = false;
        }

        /// <summary>
        /// If the search dialog is not closed with OK, or returns no customer, the current fields
        /// stay unchanged.
        /// </summary>
        private void SearchCustomerBtn_Click(object sender, EventArgs e) {
            CustomerSearchForm frm = new CustomerSearchForm("");
            if (frm.ShowDialog() != DialogResult.OK) {
                return;
            }

            if (frm.customer == null)
                return;

            FillCustomer(frm.customer);
        }

        private void FillCustomer(Customer customer) {
            this.customer = customer;
            codeTxt.Text = customer.CustomerCode.Trim();
            nameTxt.Text = customer.Name.Trim();
        }

        private void ClearCustomer() {
            customer = null;
            codeTxt.Clear();
            nameTxt.Clear();
        }

        /// <summary>
        /// A non-empty name closes with OK at once. An empty name asks the user to confirm skipping
        /// the customer. Cancel on that prompt keeps this form open; otherwise it closes with OK
        /// and empty texts.
        /// </summary>
        private void SetCustomer() {
            customerCode = codeTxt.Text.Trim();
            customerName = nameTxt.Text.Trim();

            if (!string.IsNullOrEmpty(customerName)) {
                DialogResult = DialogResult.OK;
                return;
            }

            DialogResult dr = new YesNoDialogV1("Omitir cliente", "¿Está seguro que desea omitir el cliente?", DialogColor.Red, "No", "Omitir").ShowDialog();
            if (dr == DialogResult.Cancel)
                return;

            DialogResult = DialogResult.OK;
        }
    }
}
