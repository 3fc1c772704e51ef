using System.Windows.Forms;

namespace CustomLibrary.Custom
{
    /// <summary>
    /// A key of the on-screen keyboards. It never takes the focus, so a click types its key into
    /// the control that has it: one character as itself, SPACE, Enter and Back Space as those keys.
    /// Keys whose text is longer (layout switches such as "123" or "Ctrl") type nothing.
    /// </summary>
    public class cButtonNumericKey : Button
    {
        public cButtonNumericKey()
        {
            SetStyle(ControlStyles.Selectable, false);
            TabStop = false;
            FlatStyle = FlatStyle.Flat;
        }

        /// <summary>
        /// The SendKeys text for this key, or null when it types nothing.
        /// </summary>
        public string KeyText
        {
            get
            {
                string text = Text.Replace("\r", "").Replace("\n", "").Trim().ToUpperInvariant();
                switch (text)
                {
                    case "SPACE": return " ";
                    case "ENTER": return "{ENTER}";
                    case "BACKSPACE": return "{BACKSPACE}";
                }
                if (Text.Length != 1)
                    return null;
                // These characters have a meaning for SendKeys and go in braces.
                return "+^%~(){}[]".IndexOf(Text[0]) >= 0 ? "{" + Text + "}" : Text;
            }
        }

        protected override void OnClick(System.EventArgs e)
        {
            base.OnClick(e);
            string key = KeyText;
            if (key != null)
                SendKeys.Send(key);
        }
    }
}
