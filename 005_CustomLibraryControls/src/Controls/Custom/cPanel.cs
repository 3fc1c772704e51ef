using System.Windows.Forms;

namespace CustomLibrary.Controls.Custom
{
    /// <summary>
    /// A panel; the designers set Validar on it. The required-field checks walk into it.
    /// </summary>
    public class cPanel : Panel
    {
        public bool Validar { get; set; }
    }
}
