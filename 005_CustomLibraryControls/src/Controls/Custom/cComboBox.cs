using System.Windows.Forms;

namespace CustomLibrary.Controls.Custom
{
    /// <summary>
    /// A combo box; Validated marks it as required for the required-field check and TabOnEnter
    /// moves to the next control on Enter.
    /// </summary>
    public class cComboBox : ComboBox
    {
        public new bool Validated { get; set; }

        public bool TabOnEnter { get; set; }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            InputBehaviour.TabOnEnter(this, e, TabOnEnter);
        }
    }
}
