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

        /// <summary>
        /// As on .NET, a value that is not in the list leaves the selection as it is; Mono's
        /// ComboBox would clear it.
        /// </summary>
        public new object SelectedItem
        {
            get => base.SelectedItem;
            set
            {
                if (value == null || Items.IndexOf(value) != -1)
                    base.SelectedItem = value;
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            InputBehaviour.TabOnEnter(this, e, TabOnEnter);
        }
    }
}
