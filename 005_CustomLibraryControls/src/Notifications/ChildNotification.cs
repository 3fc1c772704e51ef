/*
 * Fills the given panel with a coloured message strip. A click on the strip or its label, or a
 * tick of the timer, calls CloseNotification. That stops the timer, takes the strip out of the
 * panel, hides the panel when nothing else is left in it, and disposes the strip.
 */
using System;
using System.Drawing;
using System.Media;
using System.Windows.Forms;

namespace CustomLibrary.Controls.Notifications
{
    /// <summary>
    /// A notification strip shown inside a panel of a form. It closes on a click, and by itself
    /// after timeInSeconds unless it is sticky; closing hides the panel.
    /// </summary>
    public class ChildNotification : UserControl
    {
        private readonly Panel container;
        private readonly Timer closeTimer = new Timer();

        public ChildNotification(Panel container, NotificationType notificationType, string message, bool sound, int timeInSeconds, bool sticky)
        {
            this.container = container;
            Dock = DockStyle.Fill;
            BackColor = NotificationLook.BackColor(notificationType);

            Label messageLabel = new Label { Text = message, ForeColor = Color.White, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft, Padding = new Padding(10, 0, 0, 0) };
            messageLabel.Click += (s, e) => CloseNotification();
            Click += (s, e) => CloseNotification();
            Controls.Add(messageLabel);

            if (sound)
                SystemSounds.Asterisk.Play();

            if (!sticky)
            {
                // The seconds are raised to at least 1 so the interval stays positive: 0 gives
                // 1000 ms and 5 gives 5000 ms.
                closeTimer.Interval = Math.Max(1, timeInSeconds) * 1000;
                closeTimer.Tick += (s, e) => CloseNotification();
                closeTimer.Start();
            }
        }

        private void CloseNotification()
        {
            closeTimer.Stop();
            container.Controls.Remove(this);
            // The panel stays visible while other notifications are still in it.
            if (container.Controls.Count == 0)
                container.Visible = false;
            // Disposing also disposes the timer, through the override below.
            Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                closeTimer.Dispose();
            base.Dispose(disposing);
        }
    }
}
