namespace CYRETIX.Sequoia.Api.Services
{
    using System;

    /// <summary>
    /// Publish events audit service interface.
    /// </summary>
    public interface IPublishedEventLogger
    {
        /// <summary>
        /// Logs event
        /// </summary>
        /// <param name="eventName">Event name</param>
        /// <param name="eventPayload">Event payload/data xml</param>
        /// <param name="recipient">Event recipient</param>
        /// <param name="publishedTime">published time</param>
        void LogEvent(string eventName, string eventPayload, string recipient, DateTime publishedTime);
    }
}
