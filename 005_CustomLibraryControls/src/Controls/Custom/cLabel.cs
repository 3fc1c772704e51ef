using System.Windows.Forms;

namespace CustomLibrary.Controls.Custom
{
    /// <summary>
    /// The label every screen uses; the designers set its look.
    /// </summary>
    public class cLabel : Label
    {
    }
}
