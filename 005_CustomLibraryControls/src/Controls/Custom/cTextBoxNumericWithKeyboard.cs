using System.Drawing;
using System.Windows.Forms;
using CustomLibrary.User;

namespace CustomLibrary.Controls.Custom
{
    /// <summary>
    /// A numeric text box with the on-screen numeric keypad: digits and one decimal point only.
    /// </summary>
    public class cTextBoxNumericWithKeyboard : cTextBoxWithKeyboard
    {
        protected override Control CreateKeyboard()
        {
            return new ucNumericKeyBoard { Size = new Size(240, 240) };
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (!e.Handled)
                e.Handled = !NumericInput.Accepts(this, e.KeyChar, true);
        }
    }
}
