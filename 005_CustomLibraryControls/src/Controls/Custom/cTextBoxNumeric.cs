using System.Globalization;
using System.Windows.Forms;

namespace CustomLibrary.Controls.Custom
{
    /// <summary>
    /// A text box that takes only digits, and one decimal separator when UseDecimal is on.
    /// </summary>
    public class cTextBoxNumeric : cTextBox
    {
        public bool UseDecimal { get; set; }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (!e.Handled)
                e.Handled = !NumericInput.Accepts(this, e.KeyChar, UseDecimal);
        }
    }

    internal static class NumericInput
    {
        /// <summary>
        /// Digits and control keys always pass; the decimal separator ('.' or the culture's) passes
        /// once, when decimals are allowed.
        /// </summary>
        public static bool Accepts(TextBox textBox, char key, bool useDecimal)
        {
            if (char.IsDigit(key) || char.IsControl(key))
                return true;

            string separator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            if (useDecimal && (key == '.' || key.ToString() == separator))
            {
                string rest = textBox.Text.Remove(textBox.SelectionStart, textBox.SelectionLength);
                return !rest.Contains(".") && !rest.Contains(separator);
            }

            return false;
        }
    }
}
