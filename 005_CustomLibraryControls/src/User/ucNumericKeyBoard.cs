using System.Drawing;
using System.Windows.Forms;
using CustomLibrary.Custom;

namespace CustomLibrary.User
{
    /// <summary>
    /// The on-screen numeric keypad: digits, the decimal point (only when UseDecimal is on), Back
    /// Space and Enter. Its keys never take the focus, so they type into the control that has it.
    /// </summary>
    public partial class ucNumericKeyBoard : UserControl
    {
        private bool useDecimal = true;

        public ucNumericKeyBoard()
        {
            InitializeComponent();
        }

        /// <summary>
        /// With decimals off the point key is hidden and the zero key takes its place.
        /// </summary>
        public bool UseDecimal
        {
            get { return useDecimal; }
            set
            {
                useDecimal = value;
                btnDot.Visible = value;
                tlpKeys.SetColumnSpan(btnZero, value ? 2 : 3);
            }
        }

        public Color Button_Color
        {
            get { return btnOne.BackColor; }
            set { foreach (cButtonNumericKey key in DigitKeys) key.BackColor = value; }
        }

        public Color Button_Color_BS
        {
            get { return btnBackSpace.BackColor; }
            set { btnBackSpace.BackColor = value; }
        }

        public Color Button_Color_Enter
        {
            get { return btnEnter.BackColor; }
            set { btnEnter.BackColor = value; }
        }

        public FlatStyle Button_FlatStyle
        {
            get { return btnOne.FlatStyle; }
            set { foreach (cButtonNumericKey key in AllKeys) key.FlatStyle = value; }
        }

        public Font Button_Font
        {
            get { return btnOne.Font; }
            set { foreach (cButtonNumericKey key in AllKeys) key.Font = value; }
        }

        public Color Button_ForeColor
        {
            get { return btnOne.ForeColor; }
            set { foreach (cButtonNumericKey key in AllKeys) key.ForeColor = value; }
        }

        private cButtonNumericKey[] DigitKeys => new[] { btnZero, btnOne, btnTwo, btnThree, btnFour, btnFive, btnSix, btnSeven, btnEight, btnNine, btnDot };

        private cButtonNumericKey[] AllKeys => new[] { btnZero, btnOne, btnTwo, btnThree, btnFour, btnFive, btnSix, btnSeven, btnEight, btnNine, btnDot, btnBackSpace, btnEnter };
    }
}
