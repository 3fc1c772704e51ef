/*
 * Builds a borderless modal message box whose header colour, icon, button colour and optional
 * sound are chosen from a message kind. Each constructor fills the title and message text, stores
 * the sound flag and optional icon, then calls one of Success, Error, Alert or Info. Those methods
 * read the stored fields to restyle the controls laid out in the designer part. Escape sets
 * DialogResult to Cancel and the OK button sets it to OK; when the form was opened with
 * ShowDialog, setting DialogResult ends the dialog and returns that value.
 */
using CustomLibrary.Properties;
using System;
using System.Drawing;
using System.Media;
using System.Windows.Forms;

namespace CustomLibrary.Controls.Dialogs
{
    public partial class MessageDialogV1 : Form
    {
        /// <summary>
        /// Caller-supplied image; when non-null it replaces the default icon of every message kind,
        /// while the colours still follow the kind.
        /// </summary>
        Bitmap icon;
        /// <summary>
        /// When true, each styling method plays a sound as well as changing colours.
        /// </summary>
        bool sound;

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // ORs 0x20000 into the class style returned by the base, so the style bits Windows
                // Forms already set are kept.
                cp.ClassStyle |= 0x20000;
                return cp;
            }
        }

        public MessageDialogV1(string tittle, string message, DialogType dialogType, Bitmap icon = null, bool sound = false)
        {
            InitializeComponent();

            // Clears any accept button so Enter is not turned into an OK click at form level;
            // BtnOk_KeyDown also swallows Return on the button itself.
            AcceptButton = null;

            // These fields must be set before the switch, because the styling methods read them.
            this.sound = sound;
            this.icon = icon;

            labelTittle.Text = tittle;
            txtMessage.Text = message;

            // A value matching no case leaves the designer look: green header and button with the
            // success icon, and no sound.
            switch (dialogType)
            {
                case DialogType.Success:
                    Success();
                    break;

                case DialogType.Error:
                    Error();
                    break;

                case DialogType.Alert:
                    Alert();
                    break;

                case DialogType.Info:
                    Info();
                    break;
            }
        }

        /// <summary>
        /// Same steps as the DialogType constructor, mapping Entities.MessageType instead and
        /// leaving AcceptButton as the designer set it.
        /// </summary>
        public MessageDialogV1(string tittle, string message, Entities.MessageType messageType, Bitmap icon = null, bool sound = false)
        {
            InitializeComponent();

            this.sound = sound;
            this.icon = icon;

            labelTittle.Text = tittle;
            txtMessage.Text = message;

            switch (messageType)
            {
                case Entities.MessageType.Success:
                    Success();
                    break;

                case Entities.MessageType.Error:
                    Error();
                    break;

                case Entities.MessageType.Alert:
                    Alert();
                    break;

                case Entities.MessageType.Info:
                    Info();
                    break;
            }
        }

        private void MessageDialogV1_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so Escape reaches this handler even while a child control has
            // focus.
            if (e.KeyCode == Keys.Escape)
            {
                Cancelar();
            }
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        public void Cancelar()
        {
            DialogResult = DialogResult.Cancel;
        }

        public void Error()
        {
            if (sound)
            {
                SystemSounds.Hand.Play();
            }

            if (this.icon != null)
            {
                iconoPictureBox.Image = icon;
            }
            else
            {
                iconoPictureBox.Image = Resources.ic_error_white_96;
            }
            topPanel.BackColor = Color.FromArgb(183, 28, 28);
            labelTittle.ForeColor = Color.White;
            btnOk.BackColor = Color.FromArgb(183, 28, 28);
            btnOk.ForeColor = Color.White;
        }

        public void Alert()
        {
            if (sound)
            {
                SystemSounds.Exclamation.Play();
            }

            if (this.icon != null)
            {
                iconoPictureBox.Image = icon;
            }
            else
            {
                iconoPictureBox.Image = Resources.ic_alert_gray_96;
            }
            topPanel.BackColor = Color.FromArgb(253, 216, 53);
            labelTittle.ForeColor = Color.DimGray;
            btnOk.BackColor = Color.FromArgb(253, 216, 53);
            btnOk.ForeColor = Color.DimGray;
        }

        public void Info()
        {
            if (sound)
            {
                SoundPlayer player = new SoundPlayer(Resources.sound_message);
                player.Play();
            }

            if (this.icon != null)
            {
                iconoPictureBox.Image = icon;
            }
            else
            {
                iconoPictureBox.Image = Resources.ic_info_white_96;
            }
            topPanel.BackColor = Color.FromArgb(96, 125, 139);
            labelTittle.ForeColor = Color.White;
            btnOk.BackColor = Color.FromArgb(96, 125, 139);
            btnOk.ForeColor = Color.White;
        }

        public void Success()
        {
            if (sound)
            {
                SoundPlayer player = new SoundPlayer(Resources.sound_success);
                player.Play();
            }

            if (this.icon != null)
            {
                iconoPictureBox.Image = icon;
            }
            else
            {
                iconoPictureBox.Image = Resources.ic_succes_white_96;
            }
            topPanel.BackColor = Color.FromArgb(56, 142, 60);
            labelTittle.ForeColor = Color.White;
            btnOk.BackColor = Color.FromArgb(56, 142, 60);
            btnOk.ForeColor = Color.White;
        }

        private void BtnOk_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Marks Return as fully handled on the focused button, so that key press is not
                // processed any further.
                e.SuppressKeyPress = true;
                e.Handled = true;

            }
        } 
    }
}
