using System.Windows.Forms;

namespace CustomLibrary.Controls.Dialogs
{
    /// <summary>
    /// A message dialog: ShowDialog shows the message until the user closes it.
    /// </summary>
    public interface IMessageDialog
    {
        DialogResult ShowDialog();
    }
}
