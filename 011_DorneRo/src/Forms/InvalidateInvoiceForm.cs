/*
 * Lets the user select one invoice, show its details on a card, and void it through
 * InvoiceRepository. An invoice reaches the shared invoice field in three ways: typing a code and
 * pressing Enter (LoadInvoice), picking one in the search dialog (SearchInvoice), or fetching the
 * latest one (GetLastInvoice). Each of these ends in FillInvoice, which copies the invoice's
 * fields into the card labels. InvalidateInvoice acts on whatever that field holds at the time. On
 * success, ClearInvoice resets both the field and the labels.
 */
using System;
using System.Windows.Forms;
using BusinessLayer.Repositories.POS;
using CustomLibrary.Controls.Dialogs;
using CustomLibrary.Controls.Forms;
using Entities.POS;
using DorneRo.Strings;

namespace DorneRo.Forms
{
    public partial class InvalidateInvoiceForm : ToolbarForm
    {
        /// <summary>
        /// Currently selected invoice. Null until a lookup succeeds, and set back to null once
        /// voiding succeeds.
        /// </summary>
        public Invoice invoice;

        protected override CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;
                // ORs one extra class-style bit onto the styles the base form already requests,
                // keeping those styles intact.
                cp.ClassStyle = cp.ClassStyle | 0x20000;
                return cp;
            }
        }

        public InvalidateInvoiceForm()
        {
            InitializeComponent();

            Text = "Anular Factura";

            // The text box is given this form and the app's virtual-keyboard setting before it is
            // used.
            txtDocumentCode.parentForm = this;
            txtDocumentCode.UseVirtualKeyboard = AppRepository.settings.VirtualKeyboard;

        }

        #region Events

        /// <summary>
        /// One handler serves every button, so it picks the action by comparing sender against each
        /// control. exitButton and btnCancel both lead to Cancel.
        /// </summary>
        private void Fun_Click(object sender, EventArgs e)
        {
            if (sender == btnInvalidate)
            {
                InvalidateInvoice();
            }
            else if (sender == btnCancel)
            {
                Cancel();
            }
            else if (sender == exitButton)
            {
                Cancel();
            }
            else if (sender == btnSearch)
            {
                SearchInvoice();
            }
            else if (sender == btnLastInvoice)
            {
                GetLastInvoice();
            }
        }

        /// <summary>
        /// The form and txtDocumentCode share this handler. The sender checks make Escape act only
        /// when the form raised it, and Enter only when the text box did. SuppressKeyPress keeps
        /// the handled key from reaching the control.
        /// </summary>
        private void Func_KeyDown(object sender, KeyEventArgs e)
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
                    }
                    break;
                case Keys.Enter:
                    {
                        if (sender == txtDocumentCode)
                        {
                            e.SuppressKeyPress = true;
                            LoadInvoice();
                        }
                    }
                    break;
            }
        }

        #endregion

        #region Methods

        void Cancel()
        {
            // Setting DialogResult closes a form shown with ShowDialog.
            DialogResult = DialogResult.Cancel;
        }

        async void LoadInvoice()
        {
            // A blank or whitespace-only code returns before the spinner is shown.
            if (string.IsNullOrEmpty(txtDocumentCode.Text.Trim()))
                return;

            pbSearch.Visible = true;
            var response = await InvoiceRepository.Get(txtDocumentCode.Text.Trim());

            if (response.Error)
            {
                IMessageDialog dialog = new MessageDialogV2(repository.UnexpectedErrorTittle, response.ResponseError.Message,
                DialogType.Error, response.ResponseError.Exception, null, true);

                // The spinner is hidden only after the error dialog closes. The previous invoice
                // stays selected.
                dialog.ShowDialog();
                pbSearch.Visible = false;
                return;
            }

            // If ReturnedObject is null, the field becomes null but FillInvoice returns early, so
            // the card keeps its earlier text.
            invoice = response.ReturnedObject;

            FillInvoice();
            pbSearch.Visible = false;
        }

        async void GetLastInvoice()
        {
            pbSearch.Visible = true;
            var response = await InvoiceRepository.GetLast();

            if (response.Error)
            {
                IMessageDialog dialog = new MessageDialogV2(repository.UnexpectedErrorTittle, response.ResponseError.Message,
                DialogType.Error, response.ResponseError.Exception, null, true);

                dialog.ShowDialog();
                pbSearch.Visible = false;
                return;
            }

            invoice = response.ReturnedObject;

            FillInvoice();
            pbSearch.Visible = false;
        }

        void SearchInvoice()
        {
            // The using block disposes the dialog. The selection changes only when the dialog
            // returns OK.
            using (var form = new InvoiceSearchForm("", false))
            {
                if (form.ShowDialog() != DialogResult.OK)
                    return;

                invoice = form.invoice;
                FillInvoice();
            }
        }

        private void FillInvoice()
        {
            if (invoice == null)
                return;

            // Every value except SocialReason is trimmed. The amount uses the repository's decimal
            // format string.
            lblInvoiceCode.Text = "# " + invoice.InvoiceCode.Trim();
            lblInvoiceCustomer.Text = invoice.CustomerCode.Trim() + " - " + invoice.CustomerName.Trim();
            lblInvoiceDate.Text = invoice.Date.ToString("dd-MM-yyyy").Trim();
            lblInvoiceSocialReason.Text = invoice.SocialReason;
            lblInvoiceNcf.Text = "NCF: " + invoice.Ncf.Trim();
            lblInvoiceAmount.Text = "$ " + invoice.Amount.ToString(repository.AmountDecimalFormat);
        }

        private void ClearInvoice()
        {
            invoice = null;
            // Placeholder text shown while no invoice is selected.
            lblInvoiceCode.Text = "#";
            lblInvoiceCustomer.Text = "-";
            lblInvoiceDate.Text = "00-00-0000";
            lblInvoiceSocialReason.Text = "-";
            lblInvoiceNcf.Text = "NCF:";
            lblInvoiceAmount.Text = "$ 0.00";

        }

        private async void InvalidateInvoice()
        {
            // With nothing selected, the button does nothing.
            if (invoice == null)
                return;

            IDialog dialog = new YesNoDialogV1("Anular factura", $"¿Desea anular la factura?",
                DialogColor.Red, "No", "Anular");

            if (dialog.ShowDialog() != DialogResult.Yes)
                return;

            // No spinner is shown here. On error, the invoice stays selected so the user can
            // retry.
            var response = await InvoiceRepository.InvalidateInvoice(invoice);

            if (response.Error)
            {
                IMessageDialog msgDialog = new MessageDialogV2("Error anulando venta", response.ResponseError.Message,
                    DialogType.Error, response.ResponseError.Exception, null, true);

                msgDialog.ShowDialog();
                return;
            }

            ClearInvoice();
        }

        #endregion
    }
}
