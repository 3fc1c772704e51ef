/*
 * Maps a notification kind to its background colour: success and warning each get a fixed colour,
 * and info or any other value falls through to the default one.
 */
using System.Drawing;

namespace CustomLibrary.Controls.Notifications
{
    internal static class NotificationLook
    {
        public static Color BackColor(NotificationType notificationType)
        {
            switch (notificationType)
            {
                case NotificationType.success:
                    return Color.FromArgb(56, 142, 60);
                case NotificationType.warning:
                    return Color.FromArgb(245, 124, 0);
                default:
                    return Color.FromArgb(96, 125, 139);
            }
        }
    }
}
