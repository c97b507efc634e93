using System;
using System.Reflection;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.Api.Services
{
    /// <summary>
    /// Written for the host's start: the audit of the events the API publishes (IPublishedEventLogger, which EventManager
    /// resolves for every API session and no file implemented): each event forwarded is written to the service's log.
    /// </summary>
    public class PublishedEventLogger : IPublishedEventLogger
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public void LogEvent(string eventName, string eventPayload, string recipient, DateTime publishedTime)
        {
            Logger.InfoFormat("Published event '{0}' to '{1}' at {2:o}: {3}", eventName, recipient, publishedTime, eventPayload);
        }
    }
}
