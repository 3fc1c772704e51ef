/*
 * Builds a one-column entry panel and runs it through a small cycle of states. The Set/Enable
 * methods fill the caption labels and call Edit. Edit applies the decimal mode to both the box and
 * the keypad, loads the starting text, then enables, shows and focuses the box with its text
 * selected. Clear empties the box and the description and disables the box, but leaves actionLbl
 * and the decimal mode as they were.
 */
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using CustomLibrary.Controls.Custom;
using CustomLibrary.User;
using Entities.POS;

namespace CustomLibrary.Controls.User
{
    /// <summary>
    /// Number entry of the point of sale's numpad panel. Row 0 of tlpBase shows the action under
    /// way, row 1 the product or line being edited, row 2 the number box and row 3 the keypad.
    /// The screens collapse rows by setting their height to 0. The box stays disabled until one of
    /// the Set/Enable methods opens it for a value, showing it, and Clear closes it again.
    /// </summary>
    public class ucQuantityChangeDemo : UserControl
    {
        public TableLayoutPanel tlpBase;
        public cTextBoxNumeric txtQuantity;
        public ucNumericKeyBoard ucNumericKeyBoard1;
        private cLabel actionLbl;
        private cLabel descriptionLbl;

        public ucQuantityChangeDemo()
        {
            actionLbl = new cLabel { Name = "actionLbl", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, ForeColor = Color.FromArgb(64, 64, 64) };
            descriptionLbl = new cLabel { Name = "descriptionLbl", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, AutoEllipsis = true, ForeColor = Color.FromArgb(64, 64, 64), Font = new Font(Font, FontStyle.Bold) };
            // The box starts disabled. Only Edit enables it.
            txtQuantity = new cTextBoxNumeric { Name = "txtQuantity", Dock = DockStyle.Fill, UseDecimal = true, Enabled = false, TextAlign = HorizontalAlignment.Right, Font = new Font("Microsoft Sans Serif", 15.75F) };
            ucNumericKeyBoard1 = new ucNumericKeyBoard { Name = "ucNumericKeyBoard1", Dock = DockStyle.Fill };

            // The row heights are 30, 30 and 40 pixels, then the keypad takes the rest. At 380
            // pixels tall that leaves it about 280 before padding.
            tlpBase = new TableLayoutPanel { Name = "tlpBase", Dock = DockStyle.Fill, ColumnCount = 1, RowCount = 4 };
            tlpBase.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpBase.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tlpBase.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tlpBase.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tlpBase.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpBase.Controls.Add(actionLbl, 0, 0);
            tlpBase.Controls.Add(descriptionLbl, 0, 1);
            tlpBase.Controls.Add(txtQuantity, 0, 2);
            tlpBase.Controls.Add(ucNumericKeyBoard1, 0, 3);

            Controls.Add(tlpBase);
            Size = new Size(260, 380);
        }

        /// <summary>
        /// Same conversion as ucQuantityChange.value: 0 shows as an empty box, and text that is
        /// empty or unreadable reads back as 0.
        /// </summary>
        public decimal value
        {
            get { return QuantityBox.Parse(txtQuantity.Text); }
            set { txtQuantity.Text = value == 0 ? "" : value.ToString(CultureInfo.CurrentCulture); }
        }

        public void SetActionType(string action)
        {
            actionLbl.Text = action;
        }

        /// <summary>
        /// Products always allow decimals. product must not be null, because its Name is read
        /// first.
        /// </summary>
        public void SetEditingProduct(Product product, string value)
        {
            descriptionLbl.Text = product.Name;
            Edit(value, true);
        }

        /// <summary>
        /// The caller decides whether decimals are allowed. The overload below does the same for a
        /// return line.
        /// </summary>
        public void SetEditingDetail(InvoiceDetailTemporary detail, string value, bool useDecimal)
        {
            descriptionLbl.Text = detail.Name;
            Edit(value, useDecimal);
        }

        public void SetEditingDetail(InvoiceReturnDetail detail, string value, bool useDecimal)
        {
            descriptionLbl.Text = detail.Name;
            Edit(value, useDecimal);
        }

        /// <summary>
        /// Opens the box without touching descriptionLbl, so the previous description stays on
        /// screen.
        /// </summary>
        public void EnableEditing(string value)
        {
            Edit(value, true);
        }

        /// <summary>
        /// The decimal mode and Visible are left as set. The next Edit sets them again.
        /// </summary>
        public void Clear()
        {
            txtQuantity.Clear();
            descriptionLbl.Text = "";
            txtQuantity.Enabled = false;
        }

        /// <summary>
        /// Box and keypad get the same decimal mode, so the point key shows only when the box takes
        /// decimals. Enabled and Visible come before Focus, because a disabled or hidden control
        /// cannot take the focus. SelectAll runs after Text so the whole new value is selected and
        /// the first key replaces it.
        /// </summary>
        private void Edit(string value, bool useDecimal)
        {
            txtQuantity.UseDecimal = useDecimal;
            ucNumericKeyBoard1.UseDecimal = useDecimal;
            txtQuantity.Text = value;
            txtQuantity.Enabled = true;
            txtQuantity.Visible = true;
            txtQuantity.Focus();
            txtQuantity.SelectAll();
        }
    }
}
