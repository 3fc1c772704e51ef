/*
 * Fetches the invoices on hold asynchronously when the form loads. On an error it shows the
 * exception and closes with Cancel; otherwise it binds the list to the grid and shows the count.
 * The accept button, Enter and a double-click all go through SetInvoice, which takes the bound
 * item of the grid's current row.
 */
using BusinessLayer.Repositories.POS;
using CustomLibrary.Controls.Dialogs;
using DorneRo.Strings;
using Entities.POS;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DorneRo.Forms
{
    /// <summary>
    /// Lists the cashier's invoices on hold. The chosen one is left in invoiceOnHold (header only;
    /// the caller loads its lines) and the dialog closes with OK.
    /// </summary>
    public partial class InvoicesOnHoldForm : CustomLibrary.Controls.Forms.ToolbarForm
    {
        /// <summary>
        /// Stays null unless the dialog closes with OK, so callers should read it only after OK.
        /// </summary>
        public InvoiceHeaderTemporary invoiceOnHold;

        public InvoicesOnHoldForm()
        {
            InitializeComponent();
            Text = lblTitle.Text = "Facturas en espera";
            // Only the designer's columns appear, filled through their DataPropertyName.
            invoicesGrid.AutoGenerateColumns = false;
            amountCol.DefaultCellStyle.Format = repository.AmountDecimalFormat;
        }

        /// <summary>
        /// The form is visible before the request returns. Until then the grid is empty, so
        /// accepting does nothing.
        /// </summary>
        private async void InvoicesOnHoldForm_Load(object sender, EventArgs e)
        {
            var response = await InvoiceOnHoldRepository.Get();

            if (response.Error)
            {
                new MessageDialogV2(repository.UnexpectedErrorTittle, $"Error al consultar las facturas en espera:\n\n{response.ResponseError.Message}", DialogType.Error, response.ResponseError.Exception).ShowDialog();
                DialogResult = DialogResult.Cancel;
                return;
            }

            // A null list is shown as an empty grid with a count of 0.
            var invoices = response.ReturnedObjectList ?? new List<InvoiceHeaderTemporary>();
            invoicesGrid.DataSource = invoices;
            quantityLbl.Text = $"Facturas: {invoices.Count}";

            // Focusing the grid lets the arrow keys move the current row right away.
            if (invoices.Count > 0)
                invoicesGrid.Focus();
        }

        private void Func_Click(object sender, EventArgs e)
        {
            if (sender == acceptBtn)
                SetInvoice();
            else if (sender == cancelBtn || sender == exitButton)
                DialogResult = DialogResult.Cancel;
        }

        private void Func_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                e.SuppressKeyPress = true;
                DialogResult = DialogResult.Cancel;
            }
            else if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                SetInvoice();
            }
        }

        /// <summary>
        /// The event arguments are ignored, so double-clicking a header picks whichever row is
        /// current.
        /// </summary>
        private void InvoicesGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            SetInvoice();
        }

        private void SetInvoice()
        {
            // With no current row, as in an empty list, nothing happens and the dialog stays open.
            if (!(invoicesGrid.CurrentRow?.DataBoundItem is InvoiceHeaderTemporary invoice))
                return;

            invoiceOnHold = invoice;
            DialogResult = DialogResult.OK;
        }
    }
}
