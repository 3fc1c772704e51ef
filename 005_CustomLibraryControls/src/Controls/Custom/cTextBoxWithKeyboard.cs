using System.Drawing;
using System.Windows.Forms;
using CustomLibrary.Controls.User;

namespace CustomLibrary.Controls.Custom
{
    /// <summary>
    /// A text box that, when UseVirtualKeyboard is on, opens an on-screen keyboard on parentForm
    /// just below itself (above, when there is no room below) while it has the focus. The keys do
    /// not take the focus, so they type into this box. HideKeyboard closes the keyboard.
    /// </summary>
    public class cTextBoxWithKeyboard : cTextBox
    {
        private Control keyboard;

        public Form parentForm { get; set; }

        public bool UseVirtualKeyboard { get; set; }

        protected virtual Control CreateKeyboard()
        {
            return new ucLettersKeyBoard { Size = new Size(600, 240) };
        }

        public void ShowKeyboard()
        {
            if (!UseVirtualKeyboard || parentForm == null)
                return;

            if (keyboard == null)
                keyboard = CreateKeyboard();

            Point location = parentForm.PointToClient(Parent.PointToScreen(Location));
            int y = location.Y + Height;
            if (y + keyboard.Height > parentForm.ClientSize.Height)
                y = location.Y - keyboard.Height;
            int x = System.Math.Max(0, System.Math.Min(location.X, parentForm.ClientSize.Width - keyboard.Width));

            keyboard.Location = new Point(x, System.Math.Max(0, y));
            if (keyboard.Parent != parentForm)
                parentForm.Controls.Add(keyboard);
            keyboard.Visible = true;
            keyboard.BringToFront();
        }

        public void HideKeyboard()
        {
            if (keyboard != null)
                keyboard.Visible = false;
        }

        protected override void OnEnter(System.EventArgs e)
        {
            base.OnEnter(e);
            ShowKeyboard();
        }

        protected override void OnLeave(System.EventArgs e)
        {
            base.OnLeave(e);
            HideKeyboard();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && keyboard != null)
            {
                keyboard.Parent?.Controls.Remove(keyboard);
                keyboard.Dispose();
                keyboard = null;
            }
            base.Dispose(disposing);
        }
    }
}
