/*
 * Plain data holder that pairs an event name and message text with a timestamp.
 */
using System;

namespace CYRETIX.Sequoia.Mpe.Cds
{
    public class NotificationMessage
    {
        public string EventName { get; set; }

        public string Message { get; set; }

        public DateTime Timestamp { get; set; }
    }
}
