/*
 * Shows a desktop notification through the Notifications.Wpf notification manager.
 */
using System;
using Notifications.Wpf;

namespace UserNotifications
{
    class Notifier
    {
        private static readonly NotificationManager manager = new NotificationManager();

        public static void ShowNotification(string title, string message, NotificationType type, int seconds, Action onClick)
        {
            manager.Show(new NotificationContent { Title = title, Message = message, Type = type },
                expirationTime: TimeSpan.FromSeconds(seconds), onClick: onClick);
        }
    }
}
