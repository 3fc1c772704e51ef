using System.Drawing;
using System.Windows.Forms;

namespace CustomLibrary.Controls.Custom
{
    /// <summary>
    /// The main action of a screen: a filled button in the accent colour with white text.
    /// </summary>
    public class cPrimaryButton : cButton
    {
        public cPrimaryButton()
        {
            BackColor = Properties.Settings.Default.AccentColor;
            ForeColor = Color.White;
            FlatAppearance.BorderSize = 0;
            UseVisualStyleBackColor = false;
        }
    }
}
