/*
 * Runs the PetaPoco event logging data provider against a new SQLite file in each test. One test
 * adds events singly and in a batch, reads them back with their ids, organisation and time index,
 * then deletes by expiry cutoff and by id. The other stores a known process with one user given at
 * creation and one added later, and reads it back.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.EventLogging;
using CYRETIX.Sequoia.Common.Domain.Impl.Factories;
using CYRETIX.Sequoia.Service.EventLogging.DataProvider.PetaPoco;
using Microsoft.Practices.Unity;
using PetaPoco;
using Xunit;

namespace Backend.Tests.ServiceMonitor
{
    // The service monitor's event store: the events that EventLoggingService caches are read back whole by the
    // transmission scheduler, which deletes what it sent; the maintenance scheduler deletes the expired ones.
    public class PetaPocoEventLoggingDataProviderTests
    {
        /// <summary>
        /// A random file name in the temp folder gives each call an empty database of its own.
        /// </summary>
        private static PetaPocoEventLoggingDataProvider NewProvider(out DomainEntitiesProvider entities)
        {
            var file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".db");
            // The SQLite ADO.NET provider is looked up by its invariant name, so that name must be
            // registered in the running configuration.
            var database = new Database("Data Source=" + file, DbProviderFactories.GetFactory("Mono.Data.Sqlite"));
            // The entities provider is passed out so that test entities are created by the same
            // provider the data provider is given.
            entities = new DomainEntitiesProvider(new UnityContainer());
            return new PetaPocoEventLoggingDataProvider(database, entities);
        }

        private static ILogEvent NewEvent(DomainEntitiesProvider entities, DateTime timestamp, string message)
        {
            var logEvent = entities.CreateSequoiaEntity<ILogEvent>(Guid.NewGuid());
            logEvent.Message = message;
            logEvent.LogLevel = "ERROR";
            logEvent.Timestamp = timestamp;
            // A fixed, non-default time index lets the read-back assert tell that it was stored.
            logEvent.TimeIndex = 7;
            logEvent.OrganisationId = Guid.NewGuid();
            return logEvent;
        }

        [Fact]
        public void Cached_events_are_read_back_and_deleted_when_sent_or_expired()
        {
            var provider = NewProvider(out var entities);
            // Ages are set around the 30-day cutoff used below: 40 days old is expired, and the
            // two events a few minutes old are not.
            var old = NewEvent(entities, DateTime.Now.AddDays(-40), "old");
            var sent = NewEvent(entities, DateTime.Now.AddMinutes(-2), "sent");
            var kept = NewEvent(entities, DateTime.Now.AddMinutes(-1), "kept");
            provider.AddEvent(old);
            provider.AddEvents(new[] { sent, kept });

            var all = provider.GetAllLogEvents();
            // The expected order matches both insertion order and timestamp order.
            Assert.Equal(new[] { "old", "sent", "kept" }, all.Select(x => x.Message));
            Assert.Equal(kept.Id, all[2].Id);
            Assert.Equal(kept.OrganisationId, all[2].OrganisationId);
            Assert.Equal(7, all[2].TimeIndex);

            // A cutoff 30 days back removes only the 40-day-old event; the sent one then goes by
            // id, leaving one.
            provider.DeleteExpiredEventsLogs(DateTime.Now.AddDays(-30));
            provider.DeleteEventsByIds(new List<Guid> { sent.Id });

            Assert.Equal(new[] { "kept" }, provider.GetAllLogEvents().Select(x => x.Message));
        }

        [Fact]
        public void Known_processes_come_back_with_their_users()
        {
            var provider = NewProvider(out var entities);
            var process = entities.CreateSequoiaEntity<IKnownProcess>(Guid.NewGuid());
            process.KnownProcessId = process.Id;
            process.ProcessName = "CYRETIX.Sequoia.JobService";
            process.Users = new List<string> { "alice" };
            provider.AddKnownProcess(process);
            // A user added after the process is stored must come back with the one given at
            // creation.
            provider.AddKnownProcessUser(process, "bob");

            var known = Assert.Single(provider.GetKnownProcesses());
            Assert.Equal("CYRETIX.Sequoia.JobService", known.ProcessName);
            // Sorted because only the set of users is checked, not the order in which they are
            // returned.
            Assert.Equal(new[] { "alice", "bob" }, known.Users.OrderBy(x => x));
        }
    }
}
