/*
 * Lets the user pick an invoice in one of three ways (typing its code and pressing Enter, taking
 * the latest invoice, or choosing one in a search dialog), shows its details, and hands it on for
 * editing. Every lookup path ends in FillInvoice, which sets selectedInvoice and fills the card
 * labels. EditInvoice depends on that field: after confirmation it builds
 * AppRepository.invoiceHeaderTemporary, attaches the invoice's currencies and closes the form with
 * DialogResult.Yes. Cancel, Escape and the exit button close it with DialogResult.Cancel, and
 * searchPb is shown while the repository calls run.
 */
using BusinessLayer.Repositories.POS;
using CustomLibrary;
using CustomLibrary.Controls.Dialogs;
using Entities;
using Entities.POS;
using System;
using System.Windows.Forms;

namespace DorneRo.Forms
{
    public partial class EditInvoiceForm : CustomLibrary.Controls.Forms.ToolbarForm
    {
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // ORs one extra window class style into the parameters built by the base form, so
                // the base styles are kept.
                cp.ClassStyle |= 0x20000;
                return cp;
            }
        }

        /// <summary>
        /// Factura seleccionada
        /// </summary>
        Invoice selectedInvoice = null;

        public EditInvoiceForm()
        {
            InitializeComponent();
            this.Text = "Modificar Factura";
            this.documentCodeTxt.parentForm = this;
            // The virtual keyboard setting is read once, when the form is constructed.
            this.documentCodeTxt.UseVirtualKeyboard = AppRepository.settings.VirtualKeyboard;
        }

        private void Fun_Click(object sender, EventArgs e)
        {
            // All clicks share this handler and are routed by sender; cancelBtn and exitButton
            // both cancel, and an unmatched sender does nothing.
            if (sender == this.editBtn)
                EditInvoice();
            else if (sender == this.cancelBtn)
                Cancel();
            else if (sender == this.exitButton)
                Cancel();
            else if (sender == this.searchBtn)
                SearchInvoice();
            else if (sender == this.lastInvoiceBtn)
                GetLastInvoice();
        }

        private void Func_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    // Escape is handled only when raised by the form itself, and Enter only from
                    // documentCodeTxt; SuppressKeyPress stops the key from also reaching the
                    // control.
                    if (sender == this)
                    {
                        e.SuppressKeyPress = true;
                        Cancel();
                    }
                    break;
                case Keys.Enter:
                    if (sender == documentCodeTxt)
                    {
                        e.SuppressKeyPress = true;
                        LoadInvoice();
                    }
                    break;
            }
        }

        #region Funciones

        /// <summary>
        /// Cancelar
        /// </summary>
        void Cancel()
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Carga la factura por su código
        /// </summary>
        async void LoadInvoice()
        {
            // A blank or whitespace-only code returns before the spinner is shown.
            if (string.IsNullOrEmpty(documentCodeTxt.Text.Trim()))
                return;

            searchPb.Visible = true;


            Response<Invoice> response = await InvoiceRepository.Get(documentCodeTxt.Text.Trim());
            // On error the dialog is shown and the spinner hidden; a null ReturnedObject passes
            // through FillInvoice's null check and leaves the previous invoice displayed.
            if (response.Error)
            {
                new MessageDialogV2(Strings.repository.UnexpectedErrorTittle, response.ResponseError.Message, DialogType.Error, response.ResponseError.Exception).ShowDialog();
                searchPb.Visible = false;
                return;
            }

            // Llenar factura
            this.FillInvoice(response.ReturnedObject);

            searchPb.Visible = false;
        }

        async void GetLastInvoice()
        {
            searchPb.Visible = true;


            Response<Invoice> response = await InvoiceRepository.GetLast();
            // Unlike LoadInvoice, a failed lookup here shows no message; only the spinner is
            // hidden.
            if (!response.Error)
                this.FillInvoice(response.ReturnedObject);

            searchPb.Visible = false;
        }

        void SearchInvoice()
        {
            using (InvoiceSearchForm form = new InvoiceSearchForm())
            {
                // Any result other than OK keeps the current selection.
                if (form.ShowDialog() != DialogResult.OK)
                    return;

                this.FillInvoice(form.invoice);
            }
        }

        void FillInvoice(Invoice invoice)
        {
            if (invoice == null)
                return;

            // Stored before the labels are written; EditInvoice acts on this field, not on the
            // label text.
            selectedInvoice = invoice;

            invoiceCodeLbl.Text = "# " + selectedInvoice.InvoiceCode.Trim();
            invoiceCustomerLbl.Text = selectedInvoice.CustomerCode.Trim() + " - " + selectedInvoice.CustomerName.Trim();
            invoiceDateLbl.Text = selectedInvoice.Date.ToString("dd-MM-yyyy").Trim();
            // SocialReason is the only field shown without Trim or a prefix.
            invoiceSocialReasonLbl.Text = selectedInvoice.SocialReason;
            invoiceNcfLbl.Text = "NCF: " + selectedInvoice.Ncf.Trim();
            invoiceAmountLbl.Text = "$ " + selectedInvoice.Amount.ToString(Strings.repository.AmountDecimalFormat);
        }

        async void EditInvoice()
        {
            // Editing does nothing until some invoice has been filled.
            if (selectedInvoice == null)
                return;

            if (new YesNoDialogV1("Modificar factura", "¿Desea modificar la factura?", DialogColor.Green, "No", "Modificar").ShowDialog() != DialogResult.Yes)
                return;

            // The header is stored before the currency lookup, so if that lookup fails it stays
            // assigned while the form stays open.
            AppRepository.invoiceHeaderTemporary = new InvoiceHeaderTemporary(selectedInvoice, AppRepository.functionalCurrency);
            var response = await CurrencyRepository.GetInvoiceCurrencies(selectedInvoice);

            if (response.Error)
            {
                new MessageDialogV2(Strings.repository.UnexpectedErrorTittle, response.ResponseError.Message, DialogType.Error, response.ResponseError.Exception).ShowDialog();
                return;
            }

            AppRepository.invoiceHeaderTemporary.Currencies = response.ReturnedObjectList;
            // Yes, rather than OK, is the result this form uses to report a confirmed edit.
            this.DialogResult = DialogResult.Yes;
        }

        #endregion // Funciones
    }
}
