using System.Windows.Forms;

namespace CustomLibrary.Controls.Custom
{
    /// <summary>
    /// The flat button every screen uses; the designers set its colours.
    /// </summary>
    public class cButton : Button
    {
        public cButton()
        {
            FlatStyle = FlatStyle.Flat;
        }
    }
}
