/*
 * Loads each invoice line into a grid row showing its current Selected flag, reference, name and
 * quantity, and keeps the line object in the row's Tag. Accept writes the check boxes back to
 * those objects through the Tags and closes with OK, but only if at least one box is checked.
 * Cancel, Escape and the exit button close without touching any line.
 */
using CustomLibrary.Controls.Dialogs;
using DorneRo.Strings;
using Entities.POS;
using System;
using System.Linq;
using System.Windows.Forms;

namespace DorneRo.Forms
{
    /// <summary>
    /// Picks the lines of an invoice that go on a gift receipt. On accept every line's Selected
    /// flag is set from its check box, and the receipt prints only the selected lines.
    /// </summary>
    public partial class ChooseProductForm : CustomLibrary.Controls.Forms.ToolbarForm
    {
        private readonly InvoiceHeaderTemporary invoice;

        public ChooseProductForm(InvoiceHeaderTemporary invoice)
        {
            InitializeComponent();
            Text = lblTitle.Text = "Productos del recibo de regalo";
            this.invoice = invoice;
        }

        private void ChooseProductForm_Load(object sender, EventArgs e)
        {
            foreach (var detail in invoice.Details)
            {
                // Rows.Add returns the new row's index, which is used to attach the line object.
                // References and names are trimmed, and a null one stays an empty cell.
                int index = productsGrid.Rows.Add(detail.Selected, detail.Reference?.Trim(), detail.Name?.Trim(), detail.Quantity.ToString(repository.AmountDecimalFormat));
                productsGrid.Rows[index].Tag = detail;
            }
        }

        /// <summary>
        /// Commits a check-box click at once. Without this the cell keeps its old value until focus
        /// leaves it, and SelectAll would read that stale value.
        /// </summary>
        private void ProductsGrid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (productsGrid.IsCurrentCellDirty)
                productsGrid.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void Func_Click(object sender, EventArgs e)
        {
            if (sender == acceptBtn)
                Accept();
            else if (sender == selectAllBtn)
                SelectAll();
            else if (sender == cancelBtn || sender == exitButton)
                DialogResult = DialogResult.Cancel;
        }

        private void Func_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Suppressing the key stops Escape or End from also reaching the focused grid.
                e.SuppressKeyPress = true;
                DialogResult = DialogResult.Cancel;
            }
            else if (e.KeyCode == Keys.End)
            {
                e.SuppressKeyPress = true;
                Accept();
            }
        }

        private void SelectAll()
        {
            // A second press clears them all again.
            bool check = productsGrid.Rows.Cast<DataGridViewRow>().Any(r => !Convert.ToBoolean(r.Cells[selectCol.Index].Value));
            // The state to apply is true when any row is unchecked. An empty cell counts as
            // unchecked, because Convert.ToBoolean(null) is false. With two of three rows checked,
            // all three become checked; with all three checked, all are cleared.
            foreach (DataGridViewRow row in productsGrid.Rows)
                row.Cells[selectCol.Index].Value = check;
        }

        private void Accept()
        {
            // Ends any edit in progress so the checks below read the value on screen.
            productsGrid.EndEdit();

            // If no row is checked, including when the invoice has no lines, the alert is shown
            // and the form stays open. No line is changed.
            if (!productsGrid.Rows.Cast<DataGridViewRow>().Any(r => Convert.ToBoolean(r.Cells[selectCol.Index].Value)))
            {
                new SmallMessageDialogV1("Recibo de regalo", "Seleccione al menos un producto.", DialogType.Alert).ShowDialog();
                return;
            }

            // Every row is written, so a line that was selected before but is now unchecked goes
            // back to false.
            foreach (DataGridViewRow row in productsGrid.Rows)
                ((InvoiceDetailTemporary)row.Tag).Selected = Convert.ToBoolean(row.Cells[selectCol.Index].Value);

            DialogResult = DialogResult.OK;
        }
    }
}
