using System.Windows.Forms;

namespace CustomLibrary.Controls.Forms
{
    /// <summary>
    /// The base of the maintenance screens: pModificado tells whether the record on screen is being
    /// modified (true) or created (false).
    /// </summary>
    public class FrmBase : Form
    {
        public bool pModificado { get; set; }
    }
}
