/*
 * Shows a borderless three-choice dialog with a coloured header panel holding a fixed question
 * icon and the title, plus Yes, No and Cancel buttons whose texts the caller may replace. One
 * DialogColor value tints both the header panel and the Yes button. The three buttons share one
 * click handler that maps the clicked button to DialogResult Yes, No or Cancel. Escape reaches the
 * form first through KeyPreview and gives Cancel, the same as the Cancel button.
 */
using System;
using System.Windows.Forms;

namespace CustomLibrary.Controls.Dialogs
{
    public partial class YesNoCancelDialogV1 : Form 
    {
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ClassStyle = cp.ClassStyle | 0x20000;   // 0x20000 = Sombra en dialog
                return cp;
            }
        }

        /// <summary>
        /// By default the dialog is green and the buttons read No, Ok and Cancel. The positive
        /// button reads Ok but still returns Yes.
        /// </summary>
        public YesNoCancelDialogV1(string tittle, string message, DialogColor dialogColor = DialogColor.Green, string negativeButtonText = "No", string positiveButtonText = "Ok", string cancelButtonText = "Cancel")
        {
            InitializeComponent();

            labelTittle.Text = tittle;
            labelMessage.Text = message;
            btnNo.Text = negativeButtonText;
            btnYes.Text = positiveButtonText;
            btnCancel.Text = cancelButtonText;
            iconoPictureBox.Image = Properties.Resources.ic_question_white_96;   // icono siempre es blanco y no cambia

            switch (dialogColor)
            {
                case DialogColor.Green:
                    Green();
                    break;
                case DialogColor.Red:
                    Red();
                    break;
                case DialogColor.Blue:
                    Blue();
                    break;
                case DialogColor.Gray:
                    Gray();
                    break;
                case DialogColor.Default:
                    Default();
                    break;
                // Any value outside the five cases leaves the designer's green panel and Yes
                // button.
                default:
                    break;
            }
        }

        private void Green()
        {
            topPanel.BackColor = System.Drawing.Color.FromArgb(56, 142, 60);
            btnYes.BackColor = System.Drawing.Color.FromArgb(56, 142, 60);
        }
        private void Red()
        {
            topPanel.BackColor = System.Drawing.Color.FromArgb(211, 47, 47);
            btnYes.BackColor = System.Drawing.Color.FromArgb(211, 47, 47);
        }
        private void Blue()
        {
            topPanel.BackColor = System.Drawing.Color.FromArgb(30, 136, 229);
            btnYes.BackColor = System.Drawing.Color.FromArgb(30, 136, 229);
        }
        private void Gray()
        {
            topPanel.BackColor = System.Drawing.Color.FromArgb(96, 125, 139);
            btnYes.BackColor = System.Drawing.Color.FromArgb(96, 125, 139);
        }
        /// <summary>
        /// Purple, used for DialogColor.Default.
        /// </summary>
        private void Default()
        {
            topPanel.BackColor = System.Drawing.Color.FromArgb(126, 87, 194);
            btnYes.BackColor = System.Drawing.Color.FromArgb(126, 87, 194);
        }

        private void YesNoCancelDialogV1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Cancelar();
            }
        }

        /// <summary>
        /// Public so callers can end the dialog with Cancel from code, the same result as Escape or
        /// the Cancel button.
        /// </summary>
        public void Cancelar()
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Buttons are told apart by reference. A sender that is none of the three leaves
        /// DialogResult unchanged.
        /// </summary>
        private void Button_Click(object sender, EventArgs e)
        {
            if (sender == btnCancel)
            {
                Cancelar();
            }
            else if (sender == btnYes)
            {
                DialogResult = DialogResult.Yes;
            }
            else if (sender == btnNo)
            {
                DialogResult = DialogResult.No;
            }
        }
    }
}
