/*
 * Shows a borderless message box with a title, a message and one OK button, styled by a dialog
 * type that picks the icon, the OK button colours and an optional sound. The constructor stores
 * the sound flag and the custom icon, fills the labels, then calls one styling method, which reads
 * those stored fields. Clicking OK gives DialogResult.OK. Escape reaches the form first through
 * KeyPreview and gives DialogResult.Cancel.
 */
using System;
using System.Media;
using System.Windows.Forms;

namespace CustomLibrary.Controls.Dialogs
{
    public partial class SmallMessageDialogV2 : Form
    {
        /// <summary>
        /// Caller-supplied image. When it is not null it replaces the built-in icon for every
        /// dialog type.
        /// </summary>
        private System.Drawing.Bitmap icon;
        /// <summary>
        /// When true, each styling method plays its sound while it runs, so the sound plays during
        /// construction.
        /// </summary>
        private bool sound;

        /// <summary>
        /// ORs the drop-shadow class style into the base parameters and keeps all other style bits.
        /// The form has no border, so the shadow is what sets it apart from the window behind.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ClassStyle = cp.ClassStyle | 0x20000;   // 0x20000 = Sombra en dialog
                return cp;
            }
        }

        public SmallMessageDialogV2(string tittle, string message, DialogType dialogType, System.Drawing.Bitmap icon = null, bool sound = false)
        {
            InitializeComponent();

            // Both fields must be set before the switch below, because the styling methods read
            // them.
            this.sound = sound;
            this.icon = icon;
            this.labelTittle.Text = tittle;
            this.labelMessage.Text = message;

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
                // Any other DialogType value skips styling, so the designer's green OK button
                // stays and no sound plays.
                default:
                    break;
            }
        }

        /// <summary>
        /// Setting DialogResult closes a form opened with ShowDialog, which then returns OK.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void SmallMessageDialogV2_KeyDown(object sender, KeyEventArgs e)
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
        /// Public, so it can be called again after construction. Each call repeats the sound and
        /// overwrites the icon and button colours.
        /// </summary>
        public void Error()
        {
            if (sound)
            {
                SystemSounds.Hand.Play();
            }

            if (icon != null)
            {
                iconoPictureBox.Image = (System.Drawing.Image)icon;
            }
            else
            {
                iconoPictureBox.Image = Properties.Resources.ic_error_white_96;
            }

            btnOk.BackColor = System.Drawing.Color.FromArgb(211, 47, 47);
            btnOk.ForeColor = System.Drawing.Color.White;
        }

        public void Alert()
        {
            if (sound)
            {
                SystemSounds.Exclamation.Play();
            }

            if (icon != null)
            {
                iconoPictureBox.Image = (System.Drawing.Image)icon;
            }
            else
            {
                iconoPictureBox.Image = Properties.Resources.ic_alert_gray_96;
            }

            // Yellow background with dim gray text, where the other types use white text.
            btnOk.BackColor = System.Drawing.Color.FromArgb(253, 216, 53);
            btnOk.ForeColor = System.Drawing.Color.DimGray;
        }

        public void Info()
        {
            if (sound)
            {
                // Info and Success play embedded sound resources through SoundPlayer, while Error
                // and Alert use system sounds.
                System.Media.SoundPlayer player =  new System.Media.SoundPlayer(Properties.Resources.sound_message);
                player.Play();
            }

            if (icon != null)
            {
                iconoPictureBox.Image = (System.Drawing.Image)icon;
            }
            else
            {
                iconoPictureBox.Image = Properties.Resources.ic_info_white_96;
            }

            btnOk.BackColor = System.Drawing.Color.FromArgb(96, 125, 139);
            btnOk.ForeColor = System.Drawing.Color.White;
        }

        public void Success()
        {
            if (sound)
            {
                System.Media.SoundPlayer player =  new System.Media.SoundPlayer(Properties.Resources.sound_success);
                player.Play();
            }

            if (icon != null)
            {
                iconoPictureBox.Image = (System.Drawing.Image)icon;
            }
            else
            {
                iconoPictureBox.Image = Properties.Resources.ic_succes_white_96;
            }

            btnOk.BackColor = System.Drawing.Color.FromArgb(56, 142, 60);
            btnOk.ForeColor = System.Drawing.Color.White;
        }
    }
}
