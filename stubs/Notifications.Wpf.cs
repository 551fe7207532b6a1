/*
 * Stand-in for the Notifications.Wpf package (a WPF notification popup), which is not served here
 * and whose WPF does not run here. Only the members Notifier calls; a notification is written to
 * standard error as its type, title and message.
 */
using System;

namespace Notifications.Wpf
{
    public enum NotificationType
    {
        Information,
    }

    public class NotificationContent
    {
        public string Title { get; set; }
        public string Message { get; set; }
        public NotificationType Type { get; set; }
    }

    public class NotificationManager
    {
        public void Show(object content, TimeSpan? expirationTime = null, Action onClick = null)
        {
            NotificationContent notification = (NotificationContent)content;
            Console.Error.WriteLine(notification.Type + ": " + notification.Title + ": " + notification.Message);
        }
    }
}
