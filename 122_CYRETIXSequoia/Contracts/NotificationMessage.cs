/*
 * Data carrier for a named event, its message text and its timestamp.
 */
using System;

namespace CYRETIX.Sequoia.Mpe.Exports.Contracts
{
    public class NotificationMessage
    {
        public string EventName { get; set; }
        public string Message { get; set; }
        public DateTime Timestamp { get; set; }
    }
}
