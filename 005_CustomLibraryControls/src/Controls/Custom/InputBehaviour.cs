using System.Windows.Forms;

namespace CustomLibrary.Controls.Custom
{
    /// <summary>
    /// What the c* inputs share: Enter moves the focus to the next control when TabOnEnter is on.
    /// </summary>
    internal static class InputBehaviour
    {
        public static void TabOnEnter(Control control, KeyEventArgs e, bool tabOnEnter)
        {
            if (!tabOnEnter || e.KeyCode != Keys.Enter || e.Handled)
                return;

            e.SuppressKeyPress = true;
            Form form = control.FindForm();
            if (form != null)
                form.SelectNextControl(control, true, true, true, true);
        }
    }
}
