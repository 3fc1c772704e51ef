/*
 * Shows a borderless modal message box that keeps a transparent header with grey title text and
 * recolours only the OK button and icon by message kind. Both constructors store the title,
 * message, optional exception, icon and sound flag in read-only fields before dispatching to
 * Success, Error, Alert or Info. Error also writes the title, message and exception through
 * Entities.LogHelper to the console target, so logging happens when an error dialog is
 * constructed, not when it is shown. Escape and the OK button end it through DialogResult as
 * Cancel and OK.
 */
using System;
using System.Drawing;
using System.Media;
using System.Windows.Forms;

namespace CustomLibrary.Controls.Dialogs
{
    public partial class MessageDialogV2 : Form, IMessageDialog
    {
        readonly Bitmap icon;
        readonly bool sound;
        /// <summary>
        /// Title, message and exception are kept so Error can include them in its log entry.
        /// </summary>
        readonly string title;
        readonly string message;
        readonly Exception exception;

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
        /// dialogType defaults to Info, so a dialog built with just a title and message gets the
        /// info icon and blue-grey button.
        /// </summary>
        public MessageDialogV2(string tittle, string message, DialogType dialogType = DialogType.Info, Exception exception = null, Bitmap icon = null, bool sound = false )
        {
            InitializeComponent();

            this.sound = sound;
            this.icon = icon;
            this.title = tittle;
            this.message = message;
            this.exception = exception;


            labelTittle.Text = tittle;
            txtMessage.Text = message;

            // An unmatched value keeps the designer state: a green button and no icon, since the
            // designer sets no image here.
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
        /// Unlike the other constructor, messageType has no default; the stored fields are still
        /// assigned before the switch because the styling methods read them.
        /// </summary>
        public MessageDialogV2(string tittle, string message, Entities.MessageType messageType, Exception exception = null,  Bitmap icon = null, bool sound = false)
        {
            InitializeComponent();

            this.sound = sound;
            this.icon = icon;
            this.title = tittle;
            this.message = message;

            this.exception = exception;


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

            this.exception = exception;
        }

        private void MessageDialogV2_KeyDown(object sender, KeyEventArgs e)
        {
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
                // Error and Alert fall back to different alert images; a custom icon overrides
                // both.
                iconoPictureBox.Image = Properties.Resources.ic_alert_gray_96;
            }


            btnOk.BackColor = Color.FromArgb(211, 47, 47);
            btnOk.ForeColor = Color.White;

            // The logged text begins with two line breaks, then puts the title and the message on
            // their own lines, followed by the exception.
            new Entities.LogHelper("\n\n"+ title+"\n"+message, exception, Entities.LogHelper.LogType.Console);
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
                iconoPictureBox.Image = Properties.Resources.ic_alert_96;
            }


            btnOk.BackColor = Color.FromArgb(253, 216, 53);
            btnOk.ForeColor = Color.DimGray;
        }

        public void Info()
        {
            if (sound)
            {
                SoundPlayer player = new SoundPlayer(Properties.Resources.sound_message);
                player.Play();
            }

            if (this.icon != null)
            {
                iconoPictureBox.Image = icon;
            }
            else
            {
                iconoPictureBox.Image = Properties.Resources.ic_info_96;
            }


            btnOk.BackColor = Color.FromArgb(96, 125, 139);
            btnOk.ForeColor = Color.White;
        }

        public void Success()
        {
            // Success plays the same message sound as Info, not a separate success sound.
            if (sound)
            {
                SoundPlayer player = new SoundPlayer(Properties.Resources.sound_message);
                player.Play();
            }

            if (this.icon != null)
            {
                iconoPictureBox.Image = icon;
            }
            else
            {
                iconoPictureBox.Image = Properties.Resources.ic_success_96;
            }


            btnOk.BackColor = Color.FromArgb(56, 142, 60);
            btnOk.ForeColor = Color.White;
        }
    }
}
