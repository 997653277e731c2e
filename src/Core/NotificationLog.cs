/*
 * Broadcasts messages through one static event: RaiseNotifyEvent packs the sender's name, level
 * and text into NotificationEventArgs and calls the attached handlers, doing nothing when none are
 * attached.
 */
using System;

namespace Core
{
    /// <summary>
    /// Carries the program's messages to whoever listens, such as the tray alerts.
    /// </summary>
    public static class NotificationLog
    {
        public enum NotificationLevel { Verbose, Info, Warn, Error }

        public class NotificationEventArgs : EventArgs
        {
            public string SenderName { get; set; }
            public NotificationLevel Level { get; set; }
            public string Message { get; set; }
        }

        public static event EventHandler<NotificationEventArgs> Notification;

        public static void RaiseNotifyEvent(object sender, string senderName, NotificationLevel level, string message)
        {
            // The delegate is copied first, so a handler removed on another thread cannot leave
            // null between the check and the call.
            EventHandler<NotificationEventArgs> handler = Notification;
            if (handler != null) handler(sender, new NotificationEventArgs() { SenderName = senderName, Level = level, Message = message });
        }
    }
}
