/*
 * Shows a borderless two-button confirmation dialog with a coloured header panel holding a fixed
 * question icon and the title. The constructor sets the texts, then one DialogColor value tints
 * the header and the positive button. The positive button returns DialogResult.Yes. The negative
 * button, Escape and Cancelar all return DialogResult.Cancel, so this dialog never returns No.
 */
using System;
using System.Windows.Forms;

namespace CustomLibrary.Controls.Dialogs
{
    public partial class YesNoDialogV1 : Form, IDialog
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
        /// Defaults to the purple Default colour and to Cancelar and Ok as button texts.
        /// negativeButtonText goes onto btnCancel, so that button returns Cancel rather than No.
        /// </summary>
        public YesNoDialogV1(string tittle, string message, DialogColor dialogColor = DialogColor.Default, string negativeButtonText = "Cancelar", string positiveButtonText = "Ok")
        {
            InitializeComponent();

            labelTittle.Text = tittle;
            labelMessage.Text = message;
            btnCancel.Text = negativeButtonText;
            btnYes.Text = positiveButtonText;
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
                // Values outside the five cases keep the designer's green header and Yes button.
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
        private void Default()
        {
            topPanel.BackColor = System.Drawing.Color.FromArgb(126, 87, 194);
            btnYes.BackColor = System.Drawing.Color.FromArgb(126, 87, 194);
        }

        /// <summary>
        /// KeyPreview, set in the designer, routes Escape here even while a button has focus.
        /// </summary>
        private void YesNoDialogV1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Cancelar();
            }
        }

        public void Cancelar()
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Only the two buttons reach this handler. A click from any other sender would leave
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
        }
    }
}
