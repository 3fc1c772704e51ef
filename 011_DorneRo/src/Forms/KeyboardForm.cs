using System.Windows.Forms;

namespace DorneRo.Forms
{
    /// <summary>
    /// The program's own on-screen keyboard, shown beside a screen by PosRepository.ShowKeyboard.
    /// It never takes the activation, so its keys type into the focused control of the screen
    /// behind it.
    /// </summary>
    public partial class KeyboardForm : CustomLibrary.Controls.Forms.ToolbarForm
    {
        private const int WS_EX_NOACTIVATE = 0x08000000;
        private const int WS_EX_TOPMOST = 0x00000008;

        public KeyboardForm()
        {
            InitializeComponent();
            Text = lblTitle.Text = "Teclado";
        }

        protected override bool ShowWithoutActivation => true;

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= WS_EX_NOACTIVATE | WS_EX_TOPMOST;
                return cp;
            }
        }
    }
}
