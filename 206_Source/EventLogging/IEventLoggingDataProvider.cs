/*
 * Contract for storing and reading event-log entries and known processes. Events are added singly
 * or in batches, and are deleted by instance, by a list of ids, or by an expiry date. Known
 * processes can be listed and added, and users can be added to them.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.EventLogging;

namespace CYRETIX.Sequoia.Service.Common.EventLogging
{
    public interface IEventLoggingDataProvider
    {
        List<IKnownProcess> GetKnownProcesses();
        List<ILogEvent> GetAllLogEvents();
        void AddEvent(ILogEvent logEvent);
        void AddEvents(IEnumerable<ILogEvent> logEvents);
        void DeleteEvent(ILogEvent logEvent);
        void DeleteEventsByIds(List<Guid> ids);
        void DeleteExpiredEventsLogs(DateTime expiryDataTime);
        void AddKnownProcess(IKnownProcess knownProcess);
        void AddKnownProcessUser(IKnownProcess knownProcess, string user);
    }
}
