/*
 * Builds a quantity entry panel in code: label pairs for reference and unit, a numeric box across
 * both columns, and a keypad filling the rest. The value property converts between the box text
 * and a decimal through QuantityBox.Parse. Reading and writing both use the current culture, so
 * text written by the setter parses back to the same number.
 */
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using CustomLibrary.Controls.Custom;
using CustomLibrary.User;

namespace CustomLibrary.Controls.User
{
    /// <summary>
    /// Quantity entry of the payment summary: the reference and unit of the line, the quantity box
    /// and the numeric keypad that types into it. value is the number in the box (0 when empty).
    /// </summary>
    public class ucQuantityChange : UserControl
    {
        /// <summary>
        /// Public so the host can fill referenceTxt and unitTxt and reach the box and keypad
        /// directly.
        /// </summary>
        public cLabel referenceLabel;
        public cLabel referenceTxt;
        public cLabel unitLabel;
        public cLabel unitTxt;
        public cTextBoxNumeric quantityTxt;
        public ucNumericKeyBoard ucNumericKeyBoard1;
        public TableLayoutPanel tlpBase;

        public ucQuantityChange()
        {
            referenceLabel = new cLabel { Name = "referenceLabel", Text = "Referencia:", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft };
            // Bold copy of the control's own font. unitTxt below uses the same pattern.
            referenceTxt = new cLabel { Name = "referenceTxt", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft, Font = new Font(Font, FontStyle.Bold) };
            unitLabel = new cLabel { Name = "unitLabel", Text = "Unidad:", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft };
            unitTxt = new cLabel { Name = "unitTxt", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft, Font = new Font(Font, FontStyle.Bold) };
            quantityTxt = new cTextBoxNumeric { Name = "quantityTxt", Dock = DockStyle.Fill, UseDecimal = true, TextAlign = HorizontalAlignment.Right, Font = new Font("Microsoft Sans Serif", 15.75F) };
            ucNumericKeyBoard1 = new ucNumericKeyBoard { Name = "ucNumericKeyBoard1", Dock = DockStyle.Fill };

            // The first column takes 35 percent and the second 65 percent. The labels sit on the
            // left and their values on the right.
            tlpBase = new TableLayoutPanel { Name = "tlpBase", Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 4 };
            tlpBase.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 35F));
            tlpBase.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 65F));
            // Three fixed rows of 25, 25 and 40 pixels, then the keypad row takes the rest. At the
            // 360-pixel height that leaves it 270 pixels before padding.
            tlpBase.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            tlpBase.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            tlpBase.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tlpBase.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpBase.Controls.Add(referenceLabel, 0, 0);
            tlpBase.Controls.Add(referenceTxt, 1, 0);
            tlpBase.Controls.Add(unitLabel, 0, 1);
            tlpBase.Controls.Add(unitTxt, 1, 1);
            // The box spans both columns, and so does the keypad below it.
            tlpBase.Controls.Add(quantityTxt, 0, 2);
            tlpBase.SetColumnSpan(quantityTxt, 2);
            tlpBase.Controls.Add(ucNumericKeyBoard1, 0, 3);
            tlpBase.SetColumnSpan(ucNumericKeyBoard1, 2);

            Controls.Add(tlpBase);
            Size = new Size(260, 360);
        }

        /// <summary>
        /// The getter returns 0 for empty or unreadable text. The setter writes an empty box for 0
        /// instead of "0". For example, 2.5 is written as "2,5" under a comma-decimal culture and
        /// read back as 2.5.
        /// </summary>
        public decimal value
        {
            get { return QuantityBox.Parse(quantityTxt.Text); }
            set { quantityTxt.Text = value == 0 ? "" : value.ToString(CultureInfo.CurrentCulture); }
        }
    }

    internal static class QuantityBox
    {
        /// <summary>
        /// Shared by both quantity controls. NumberStyles.Number accepts signs, surrounding spaces,
        /// the decimal point and thousands separators, so "1,234.5" under en-US gives 1234.5. Empty
        /// text, letters or a value too large for decimal all make TryParse fail and return 0.
        /// </summary>
        public static decimal Parse(string text)
        {
            decimal number;
            return decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out number) ? number : 0;
        }
    }
}
