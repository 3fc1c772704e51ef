using System.Linq;
using System.Windows.Forms;

namespace CustomLibrary.Custom
{
    /// <summary>
    /// A numeric up-down whose text selection can be set like a text box's, and that moves to the
    /// next control on Enter when TabOnEnter is on.
    /// </summary>
    public class cNumericUpDown : NumericUpDown
    {
        public bool TabOnEnter { get; set; }

        private TextBox Edit => Controls.OfType<TextBox>().FirstOrDefault();

        public string SelectedText
        {
            get { return Edit?.SelectedText ?? ""; }
            set { if (Edit != null) Edit.SelectedText = value; }
        }

        public int SelectionLength
        {
            get { return Edit?.SelectionLength ?? 0; }
            set { if (Edit != null) Edit.SelectionLength = value; }
        }

        public int SelectionStart
        {
            get { return Edit?.SelectionStart ?? 0; }
            set { if (Edit != null) Edit.SelectionStart = value; }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            CustomLibrary.Controls.Custom.InputBehaviour.TabOnEnter(this, e, TabOnEnter);
        }
    }
}
