using System;
using System.Drawing;
using System.Windows.Forms;

namespace CustomLibrary.Controls.Custom
{
    /// <summary>
    /// The text box every screen uses. Validated marks it as required for the required-field check
    /// (Tools.Validar_Objetos), TabOnEnter moves to the next control on Enter and PlaceHolderText is
    /// shown in grey while the box is empty.
    /// </summary>
    public class cTextBox : TextBox
    {
        private const int WM_PAINT = 0x000F;
        private string _placeHolderText;

        public new bool Validated { get; set; }

        public bool TabOnEnter { get; set; }

        public string PlaceHolderText
        {
            get { return _placeHolderText; }
            set
            {
                _placeHolderText = value;
                Invalidate();
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            InputBehaviour.TabOnEnter(this, e, TabOnEnter);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);

            if (m.Msg == WM_PAINT && TextLength == 0 && !string.IsNullOrEmpty(_placeHolderText))
            {
                using (Graphics graphics = CreateGraphics())
                {
                    TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis;
                    if (TextAlign == HorizontalAlignment.Center)
                        flags |= TextFormatFlags.HorizontalCenter;
                    else if (TextAlign == HorizontalAlignment.Right)
                        flags |= TextFormatFlags.Right;

                    TextRenderer.DrawText(graphics, _placeHolderText, Font, ClientRectangle, Color.Gray, flags);
                }
            }
        }
    }
}
