using System.Windows.Forms;

namespace CustomLibrary.Controls.Custom
{
    /// <summary>
    /// The radio button the payment screens use: a tile in the accent colour, whose look the
    /// designers may set.
    /// </summary>
    public class cRadioButton : RadioButton
    {
        public cRadioButton()
        {
            BackColor = Properties.Settings.Default.AccentColor;
        }
    }
}
