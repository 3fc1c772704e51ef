using System.Windows.Forms;

namespace CustomLibrary.Controls.Custom
{
    /// <summary>
    /// The grid every list uses; the designers set its styles.
    /// </summary>
    public class cDataGridView : DataGridView
    {
    }
}
