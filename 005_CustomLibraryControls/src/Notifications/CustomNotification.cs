/*
 * Shows a toast through the static Show, the only way to build one, since the constructor is
 * private. The form is placed in the lower right of the primary screen's working area, and
 * ShowWithoutActivation keeps the focus where it was. A click or the timer calls Close, and
 * closing a form opened with Show disposes it, which also disposes the timer.
 */
using System;
using System.Drawing;
using System.Media;
using System.Windows.Forms;

namespace CustomLibrary.Controls.Notifications
{
    /// <summary>
    /// A toast in the lower right corner of the screen. It does not take the focus, closes on a
    /// click, and closes by itself after timeInSeconds unless it is sticky.
    /// </summary>
    public class CustomNotification : Form
    {
        private readonly Timer closeTimer = new Timer();

        private CustomNotification(string message, NotificationType notificationType, int timeInSeconds, bool sticky, Bitmap icon)
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.Manual;
            BackColor = NotificationLook.BackColor(notificationType);
            Size = new Size(360, 90);

            PictureBox iconBox = new PictureBox { Image = icon, SizeMode = PictureBoxSizeMode.Zoom, Dock = DockStyle.Left, Width = 70, Padding = new Padding(10) };
            Label messageLabel = new Label { Text = message, ForeColor = Color.White, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft, Font = new Font("Microsoft Sans Serif", 11.25F) };
            // The icon is added after the label, so it docks first on the left and the label fills
            // the rest.
            Controls.Add(messageLabel);
            Controls.Add(iconBox);
            messageLabel.Click += (s, e) => Close();
            iconBox.Click += (s, e) => Close();
            Click += (s, e) => Close();

            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            // With a working area of 1920 by 1040, the toast goes at (1550, 940), 10 pixels in
            // from both edges.
            Location = new Point(area.Right - Width - 10, area.Bottom - Height - 10);

            if (!sticky)
            {
                // At least 1 second, so the interval stays positive: 0 gives 1000 ms.
                closeTimer.Interval = Math.Max(1, timeInSeconds) * 1000;
                closeTimer.Tick += (s, e) => Close();
                closeTimer.Start();
            }
        }

        /// <summary>
        /// The toast opens without activating, so the control that had the focus keeps it.
        /// </summary>
        protected override bool ShowWithoutActivation => true;

        public static void Show(string message, NotificationType notificationType, int timeInSeconds = 5, bool sticky = false, Bitmap icon = null, bool sound = false)
        {
            if (sound)
                SystemSounds.Asterisk.Play();

            // No reference is kept; the form lives until Close disposes it.
            new CustomNotification(message, notificationType, timeInSeconds, sticky, icon).Show();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                closeTimer.Dispose();
            base.Dispose(disposing);
        }
    }
}
