/*
 * Checks which publication event the split-record step queues for a house record that has one
 * split. The test finds the updater by name in the processor's assembly, calls its non-public
 * ProcessSplitRecords through reflection, and reads the queued notifications from the
 * EventPublisher's private field. Reading the queue means nothing is actually published.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.Common.Domain.Impl.Entities.Quanebex;
using CYRETIX.Sequoia.Mpe.Common.Communication;
using CYRETIX.Sequoia.Mpe.Quanebex;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using Microsoft.Practices.Unity;
using Xunit;

namespace Backend.Tests.MpeQuanebex
{
    public class SplitInventoryUpdaterTests
    {
        [Fact]
        public void AHouseRecordWhoseSplitsCanBeSentPublishesFcsSentAndOneWhoseSplitsFailPublishesFcsFailed()
        {
            // no customs status: the splits are processed for sending; another customs status: the awaiting split is set to Transmission Failed
            Assert.Equal(new[] { "cuscarFcsMessageSent" }, PublishedEvents(null));
            // A null customs status is expected to give the sent event, and any other customs
            // status id the failed event.
            Assert.Equal(new[] { "cuscarFcsMessageFailed" }, PublishedEvents(Guid.NewGuid()));
        }

        private static string[] PublishedEvents(Guid? customsStatusId)
        {
            var container = new UnityContainer();
            // The lookup service returns empty proxies for the badge and location lookups, so
            // those lookups resolve without any data.
            container.RegisterInstance(AnsweringProxy.For<ISequoiaEntityLookupServerService>(new Dictionary<string, object>
            {
                { "GetBadgeById", AnsweringProxy.For<IBadgeLookup>() },
                { "GetUnLocationById", AnsweringProxy.For<IUnLocationLookup>() }
            }));
            var split = new QuanebexInventory { Id = Guid.NewGuid(), AirWaybillSplitReference = "1", SubordinateRecords = new List<IQuanebexInventory>(),
                                                QuanebexInventoryStatusId = new Guid("A44326E1-A4E7-46EC-B227-9CB500BF8976") };
            // There is only one split, so each run is expected to queue exactly one event.
            var house = new QuanebexInventory { Id = Guid.NewGuid(), BadgeId = Guid.NewGuid(), CustomsStatusId = customsStatusId,
                                                SubordinateRecords = new List<IQuanebexInventory> { split } };
            var publisher = new EventPublisher();

            var updaterType = typeof(QuanebexMessageProcessor).Assembly.GetType("CYRETIX.Sequoia.Mpe.Quanebex.SendQuanebexRecordsToCcsuk.SplitInventoryUpdater");
            var updater = Activator.CreateInstance(updaterType, container, null);
            // The arguments are the house record, two nulls and the publisher.
            updaterType.GetMethod("ProcessSplitRecords", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(updater, new object[] { house, null, null, publisher });

            var queued = (IEnumerable)typeof(EventPublisher).GetField("m_UnsentNotifications", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(publisher);
            // Each queued item has a Message property holding a PublicationMessage, and its
            // EventOperation names the event.
            return queued.Cast<object>().Select(info => ((PublicationMessage)info.GetType().GetProperty("Message").GetValue(info)).EventOperation).ToArray();
        }
    }
}
