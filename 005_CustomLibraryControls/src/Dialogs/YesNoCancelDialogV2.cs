/*
 * Shows a borderless Yes, No and Cancel dialog with the icon beside the title rather than in a
 * coloured header, so DialogColor tints only the Yes button. A custom icon replaces the designer's
 * image only when one is passed. The shared click handler maps each button to DialogResult Yes, No
 * or Cancel, and Escape also gives Cancel.
 */
using System;
using System.Windows.Forms;

namespace CustomLibrary.Controls.Dialogs
{
    public partial class YesNoCancelDialogV2 : Form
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

        public YesNoCancelDialogV2(string tittle, string message, System.Drawing.Bitmap icon = null, DialogColor dialogColor = DialogColor.Green)
        {
            InitializeComponent();

            labelTittle.Text = tittle;
            labelMessage.Text = message;
            // A null icon keeps whatever image the designer resources gave the picture box.
            if (icon != null)
            {
                iconoPictureBox.Image = (System.Drawing.Image)icon;
            }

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
                // There is no Default case here, so DialogColor.Default and any other value keep
                // the designer's green Yes button.
                default:
                    break;
            }
        }

        private void Green()
        {
            btnYes.BackColor = System.Drawing.Color.FromArgb(56, 142, 60);
        }
        private void Red()
        {
            btnYes.BackColor = System.Drawing.Color.FromArgb(211, 47, 47);
        }
        private void Blue()
        {
            btnYes.BackColor = System.Drawing.Color.FromArgb(30, 136, 229);
        }
        private void Gray()
        {
            btnYes.BackColor = System.Drawing.Color.FromArgb(96, 125, 139);
        }

        private void YesNoCancelDialogV2_KeyDown(object sender, KeyEventArgs e)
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
        /// Matches the sender against each button by reference. The designer wires only these three
        /// buttons to this handler.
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
