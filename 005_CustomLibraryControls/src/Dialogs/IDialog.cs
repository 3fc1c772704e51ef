using System.Windows.Forms;

namespace CustomLibrary.Controls.Dialogs
{
    /// <summary>
    /// A question dialog: ShowDialog gives back the answer the user chose.
    /// </summary>
    public interface IDialog
    {
        DialogResult ShowDialog();
    }
}
