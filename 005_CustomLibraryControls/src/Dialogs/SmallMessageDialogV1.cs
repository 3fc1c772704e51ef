/*
 * Shows a compact borderless modal message box with a plain label for the text and no custom icon
 * option. The constructor sets title and message, stores the sound flag, then calls Success,
 * Error, Alert or Info. Each of these optionally plays a sound and sets the built-in icon plus
 * matching header and button colours. Escape, caught at form level through KeyPreview, sets
 * DialogResult to Cancel and the OK button sets it to OK, which ends the dialog when it was opened
 * with ShowDialog.
 */
using System;
using System.Media;
using System.Windows.Forms;

namespace CustomLibrary.Controls.Dialogs
{
    public partial class SmallMessageDialogV1 : Form
    {
        /// <summary>
        /// Read by the styling methods, so it is assigned before the switch in the constructor.
        /// </summary>
        bool sound;

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ClassStyle |= 0x20000;
                return cp;
            }
        }


        /// <summary>
        /// dialogType defaults to Info; the designer already uses the same blue-grey header and
        /// button, so an unmatched value keeps those colours but shows no icon.
        /// </summary>
        public SmallMessageDialogV1(string tittle, string message, DialogType dialogType = DialogType.Info, bool sound = false)
        {
            InitializeComponent();

            this.sound = sound;

            labelTittle.Text = tittle;
            labelMessage.Text = message;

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

        private void btnOk_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void SmallMessageDialogV1_KeyDown(object sender, KeyEventArgs e)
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

        public void Error()
        {
            if (sound)
            {
                SystemSounds.Hand.Play();
            }

            // Icons and colours are fixed per kind; calling another styling method later
            // overwrites all five of these properties.
            this.iconoPictureBox.Image = Properties.Resources.ic_error_white_96;
            this.topPanel.BackColor = System.Drawing.Color.FromArgb(211, 47, 47);
            this.labelTittle.ForeColor = System.Drawing.Color.White;
            this.btnOk.BackColor = System.Drawing.Color.FromArgb(211, 47, 47);
            this.btnOk.ForeColor = System.Drawing.Color.White;
        }

        public void Alert()
        {
            if (sound)
            {
                SystemSounds.Exclamation.Play();
            }

            // Alert uses dim grey text instead of white on the yellow header and button.
            this.iconoPictureBox.Image = Properties.Resources.ic_alert_gray_96;
            this.topPanel.BackColor = System.Drawing.Color.FromArgb(253, 216, 53);
            this.labelTittle.ForeColor = System.Drawing.Color.DimGray;
            this.btnOk.BackColor = System.Drawing.Color.FromArgb(253, 216, 53);
            this.btnOk.ForeColor = System.Drawing.Color.DimGray;
        }

        public void Info()
        {
            if (sound)
            {
                SoundPlayer player = new SoundPlayer(Properties.Resources.sound_message);
                player.Play();
            }

            this.iconoPictureBox.Image = Properties.Resources.ic_info_white_96;
            this.topPanel.BackColor = System.Drawing.Color.FromArgb(96, 125, 139);
            this.labelTittle.ForeColor = System.Drawing.Color.White;
            this.btnOk.BackColor = System.Drawing.Color.FromArgb(96, 125, 139);
            this.btnOk.ForeColor = System.Drawing.Color.White;
        }

        public void Success()
        {
            if (sound)
            {
                // SoundPlayer.Play starts playback and returns without waiting for the sound to
                // finish.
                SoundPlayer player = new SoundPlayer(Properties.Resources.sound_success);
                player.Play();
            }

            this.iconoPictureBox.Image = Properties.Resources.ic_succes_white_96;
            this.topPanel.BackColor = System.Drawing.Color.FromArgb(56, 142, 60);
            this.labelTittle.ForeColor = System.Drawing.Color.White;
            this.btnOk.BackColor = System.Drawing.Color.FromArgb(56, 142, 60);
            this.btnOk.ForeColor = System.Drawing.Color.White;
        }
    }
}
