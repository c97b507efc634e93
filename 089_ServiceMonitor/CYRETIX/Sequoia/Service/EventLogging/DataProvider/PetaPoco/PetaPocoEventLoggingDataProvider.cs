// Written for the build: the event logging store that ServiceMonitorServiceHost hands to the event logging service and its
// schedulers (IEventLoggingDataProvider of 206), over PetaPoco on the "EventLogging" connection string of the .exe.config.
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.EventLogging;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Common.EventLogging;
using PetaPoco;

namespace CYRETIX.Sequoia.Service.EventLogging.DataProvider.PetaPoco
{
    /// <summary>
    /// Stores log events, known processes and the users of each process in three tables. It maps
    /// rows to domain entities that IDomainEntitiesProvider creates.
    /// </summary>
    public class PetaPocoEventLoggingDataProvider : IEventLoggingDataProvider
    {
        /// <summary>
        /// Name of the connection string that the single-argument constructor passes to PetaPoco's
        /// Database.
        /// </summary>
        private const string ConnectionStringName = "EventLogging";

        /// <summary>
        /// These statements run on every construction. IF NOT EXISTS leaves existing tables and
        /// their rows as they are. Guids are kept as CHAR(36) text, the length of Guid.ToString()
        /// (32 hex digits and 4 hyphens). KnownProcessUser has no key, so the same user can be
        /// stored twice for one process.
        /// </summary>
        private static readonly string[] Schema =
        {
            "CREATE TABLE IF NOT EXISTS LogEvent (Id CHAR(36) NOT NULL PRIMARY KEY, MachineName VARCHAR(255), UserName VARCHAR(255), Domain VARCHAR(255), " +
            "Identity VARCHAR(255), Message TEXT, LoggerName VARCHAR(255), LogLevel VARCHAR(20), Timestamp TIMESTAMP NOT NULL, ThreadName VARCHAR(255), " +
            "Exception TEXT, AssemblyVersion VARCHAR(50), TimeIndex BIGINT NOT NULL, SessionIndex BIGINT NOT NULL, EntryAssembly VARCHAR(255), " +
            "OrganisationName VARCHAR(255), OrganisationId CHAR(36) NOT NULL)",
            "CREATE TABLE IF NOT EXISTS KnownProcess (Id CHAR(36) NOT NULL PRIMARY KEY, OrganisationId CHAR(36) NOT NULL, OrganisationName VARCHAR(255), " +
            "MachineName VARCHAR(255), ProcessName VARCHAR(255), TableName VARCHAR(255))",
            "CREATE TABLE IF NOT EXISTS KnownProcessUser (KnownProcessId CHAR(36) NOT NULL, UserName VARCHAR(255) NOT NULL)"
        };

        private readonly IDatabase m_Database;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        public PetaPocoEventLoggingDataProvider(IDomainEntitiesProvider domainEntitiesProvider)
            : this(new Database(ConnectionStringName), domainEntitiesProvider)
        {
        }

        public PetaPocoEventLoggingDataProvider(IDatabase database, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_Database = database;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            // The statements run in array order. If any one fails, the exception leaves the
            // constructor and no provider is created.
            foreach (var statement in Schema)
            {
                m_Database.Execute(statement);
            }
        }

        public List<IKnownProcess> GetKnownProcesses()
        {
            // All user rows are loaded once and grouped by process id, so each process is filled
            // without a query of its own.
            var users = m_Database.Fetch<KnownProcessUserRow>("SELECT KnownProcessId, UserName FROM KnownProcessUser")
                .ToLookup(x => x.KnownProcessId, x => x.UserName);
            return m_Database.Fetch<KnownProcessRow>("SELECT * FROM KnownProcess")
                .Select(row =>
                {
                    // Guid.Parse throws FormatException if a stored Id is not valid Guid text.
                    var knownProcess = m_DomainEntitiesProvider.CreateSequoiaEntity<IKnownProcess>(Guid.Parse(row.Id));
                    knownProcess.KnownProcessId = Guid.Parse(row.Id);
                    knownProcess.OrganisationId = Guid.Parse(row.OrganisationId);
                    knownProcess.OrganisationName = row.OrganisationName;
                    knownProcess.MachineName = row.MachineName;
                    knownProcess.ProcessName = row.ProcessName;
                    knownProcess.TableName = row.TableName;
                    // The lookup matches only identical text; both tables are written from
                    // Guid.ToString(). A process with no users gets an empty list, not null.
                    knownProcess.Users = users[row.Id].ToList();
                    return knownProcess;
                })
                .ToList();
        }

        public List<ILogEvent> GetAllLogEvents()
        {
            // Loads every event into memory, oldest Timestamp first.
            return m_Database.Fetch<LogEventRow>("SELECT * FROM LogEvent ORDER BY Timestamp")
                .Select(row =>
                {
                    var logEvent = m_DomainEntitiesProvider.CreateSequoiaEntity<ILogEvent>(Guid.Parse(row.Id));
                    logEvent.MachineName = row.MachineName;
                    logEvent.UserName = row.UserName;
                    logEvent.Domain = row.Domain;
                    logEvent.Identity = row.Identity;
                    logEvent.Message = row.Message;
                    logEvent.LoggerName = row.LoggerName;
                    logEvent.LogLevel = row.LogLevel;
                    logEvent.Timestamp = row.Timestamp;
                    logEvent.ThreadName = row.ThreadName;
                    logEvent.Exception = row.Exception;
                    logEvent.AssemblyVersion = row.AssemblyVersion;
                    logEvent.TimeIndex = row.TimeIndex;
                    logEvent.SessionIndex = row.SessionIndex;
                    logEvent.EntryAssembly = row.EntryAssembly;
                    logEvent.OrganisationName = row.OrganisationName;
                    // OrganisationId is declared NOT NULL, and Guid.Parse throws if the stored
                    // text is not a Guid.
                    logEvent.OrganisationId = Guid.Parse(row.OrganisationId);
                    return logEvent;
                })
                .ToList();
        }

        public void AddEvent(ILogEvent logEvent)
        {
            // Placeholders @0 to @16 are positional, so the argument order must follow the column
            // list. Ids are written as text to fit the CHAR(36) columns.
            m_Database.Execute(
                "INSERT INTO LogEvent (Id, MachineName, UserName, Domain, Identity, Message, LoggerName, LogLevel, Timestamp, ThreadName, Exception, " +
                "AssemblyVersion, TimeIndex, SessionIndex, EntryAssembly, OrganisationName, OrganisationId) " +
                "VALUES (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16)",
                logEvent.Id.ToString(), logEvent.MachineName, logEvent.UserName, logEvent.Domain, logEvent.Identity, logEvent.Message,
                logEvent.LoggerName, logEvent.LogLevel, logEvent.Timestamp, logEvent.ThreadName, logEvent.Exception, logEvent.AssemblyVersion,
                logEvent.TimeIndex, logEvent.SessionIndex, logEvent.EntryAssembly, logEvent.OrganisationName, logEvent.OrganisationId.ToString());
        }

        public void AddEvents(IEnumerable<ILogEvent> logEvents)
        {
            // Each event is a separate insert with no transaction here. If one insert fails, the
            // events before it stay stored and the rest are not written.
            foreach (var logEvent in logEvents)
            {
                AddEvent(logEvent);
            }
        }

        public void DeleteEvent(ILogEvent logEvent)
        {
            m_Database.Execute("DELETE FROM LogEvent WHERE Id = @0", logEvent.Id.ToString());
        }

        public void DeleteEventsByIds(List<Guid> ids)
        {
            // One delete per id. An id with no row deletes nothing, and an empty list runs no
            // statement.
            foreach (var id in ids)
            {
                m_Database.Execute("DELETE FROM LogEvent WHERE Id = @0", id.ToString());
            }
        }

        public void DeleteExpiredEventsLogs(DateTime expiryDataTime)
        {
            // The comparison is strict. With an expiry of 12:00, an event stamped 12:00 is kept
            // and one stamped 11:59 is deleted.
            m_Database.Execute("DELETE FROM LogEvent WHERE Timestamp < @0", expiryDataTime);
        }

        public void AddKnownProcess(IKnownProcess knownProcess)
        {
            m_Database.Execute(
                "INSERT INTO KnownProcess (Id, OrganisationId, OrganisationName, MachineName, ProcessName, TableName) VALUES (@0, @1, @2, @3, @4, @5)",
                knownProcess.KnownProcessId.ToString(), knownProcess.OrganisationId.ToString(), knownProcess.OrganisationName,
                knownProcess.MachineName, knownProcess.ProcessName, knownProcess.TableName);
            // A null Users list is treated as empty. The process row is inserted first, so a
            // failing user insert leaves the process row in place.
            foreach (var user in knownProcess.Users ?? new List<string>())
            {
                AddKnownProcessUser(knownProcess, user);
            }
        }

        public void AddKnownProcessUser(IKnownProcess knownProcess, string user)
        {
            // Inserts the pair without checking whether it already exists.
            m_Database.Execute("INSERT INTO KnownProcessUser (KnownProcessId, UserName) VALUES (@0, @1)", knownProcess.KnownProcessId.ToString(), user);
        }

        /// <summary>
        /// PetaPoco fills these rows by matching column names to property names. Guid columns are
        /// read as strings and parsed by the methods above.
        /// </summary>
        private class LogEventRow
        {
            public string Id { get; set; }
            public string MachineName { get; set; }
            public string UserName { get; set; }
            public string Domain { get; set; }
            public string Identity { get; set; }
            public string Message { get; set; }
            public string LoggerName { get; set; }
            public string LogLevel { get; set; }
            public DateTime Timestamp { get; set; }
            public string ThreadName { get; set; }
            public string Exception { get; set; }
            public string AssemblyVersion { get; set; }
            public long TimeIndex { get; set; }
            public long SessionIndex { get; set; }
            public string EntryAssembly { get; set; }
            public string OrganisationName { get; set; }
            public string OrganisationId { get; set; }
        }

        private class KnownProcessRow
        {
            public string Id { get; set; }
            public string OrganisationId { get; set; }
            public string OrganisationName { get; set; }
            public string MachineName { get; set; }
            public string ProcessName { get; set; }
            public string TableName { get; set; }
        }

        private class KnownProcessUserRow
        {
            public string KnownProcessId { get; set; }
            public string UserName { get; set; }
        }
    }
}
