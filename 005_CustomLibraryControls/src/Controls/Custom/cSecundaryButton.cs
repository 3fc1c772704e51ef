using System.Drawing;
using System.Windows.Forms;

namespace CustomLibrary.Controls.Custom
{
    /// <summary>
    /// The second action of a screen: a white button with text and border in the accent colour.
    /// With focusable off it never takes the focus, so a click leaves the caret where it was.
    /// </summary>
    public class cSecundaryButton : cButton
    {
        private bool _focusable = true;

        public cSecundaryButton()
        {
            BackColor = Color.White;
            ForeColor = Properties.Settings.Default.AccentColor;
            FlatAppearance.BorderColor = Properties.Settings.Default.AccentColor;
            UseVisualStyleBackColor = false;
        }

        public bool focusable
        {
            get { return _focusable; }
            set
            {
                _focusable = value;
                SetStyle(ControlStyles.Selectable, value);
                TabStop = value;
            }
        }
    }
}
