/*
 * Runs QuanebexService against a data provider built from a RealProxy and a publisher that only
 * records what it is given. The first test checks that the status 1 event is published once, as
 * binary-serialized XML. It also checks that the service asks the provider to mark the event
 * published, and that nothing more is published once that flag is set. The second test checks that
 * a record with the customs status set here can no longer be updated 20 days after its customs
 * summary time, but still can 2 days after it.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.CommonCaching;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.Common.Domain.Impl.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.QuanebexService.Proxies;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.QuanebexService.DataContracts;
using Microsoft.Practices.Unity;
using Xunit;

namespace Backend.Tests.QuanebexService
{
    public class QuanebexServiceTests
    {
        // the data provider hands out the given inventory record and records the calls made on it
        private class DataProvider : RealProxy
        {
            private readonly IQuanebexInventory m_Inventory;
            public readonly List<string> Calls = new List<string>();

            public DataProvider(IQuanebexInventory inventory) : base(typeof(IQuanebexDataProvider)) => m_Inventory = inventory;

            /// <summary>
            /// Every call on the transparent proxy lands here. GetQuanebexInventory returns the
            /// given record; other value-returning members get their type's default (false for
            /// bool, Guid.Empty for Guid); void and reference types get null. void is excluded
            /// because Activator cannot create it.
            /// </summary>
            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                Calls.Add(call.MethodName);
                var returnType = ((MethodInfo)call.MethodBase).ReturnType;
                object result = call.MethodName == "GetQuanebexInventory" ? m_Inventory
                    : returnType.IsValueType && returnType != typeof(void) ? Activator.CreateInstance(returnType) : null;
                // No out arguments are passed back (null, 0), and the call's own context is
                // returned with the result.
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }

        private class Publisher : IPublisherServiceProxy
        {
            /// <summary>
            /// Each entry holds recipient, event operation and content, in the order PublishMessage
            /// receives them.
            /// </summary>
            public readonly List<Tuple<string, string, object>> Published = new List<Tuple<string, string, object>>();

            public void PublishMessage(string recipient, string eventOperation, object content) => Published.Add(Tuple.Create(recipient, eventOperation, content));
        }

        private static IQuanebexInventory NewInventory()
        {
            var inventory = new DomainEntitiesProvider(new UnityContainer()).CreateSequoiaEntity<IQuanebexInventory>(Guid.NewGuid());
            inventory.AirWaybillPrefix = "125";
            inventory.AirWaybillMaster = "12345675";
            inventory.ShedCode = "LHR1";
            return inventory;
        }

        /// <summary>
        /// The proxy is passed as the interface; the nulls are dependencies these two service calls
        /// do not reach.
        /// </summary>
        private static CYRETIX.Sequoia.QuanebexService.QuanebexService NewService(DataProvider dataProvider, Publisher publisher) =>
            new CYRETIX.Sequoia.QuanebexService.QuanebexService(new UnityContainer(), new DomainEntitiesProvider(new UnityContainer()),
                (IQuanebexDataProvider)dataProvider.GetTransparentProxy(), DataCacheFactory.Instance, null, null, publisher, null);

        [Fact]
        public void AfterCentralInventoryUpdated_publishes_the_status_1_event_once_and_marks_it_published()
        {
            var inventory = NewInventory();
            // A set Status1Set is what makes the status 1 event due.
            inventory.Status1Set = new DateTime(2026, 12, 1, 9, 30, 0);
            var dataProvider = new DataProvider(inventory);
            var publisher = new Publisher();
            var service = NewService(dataProvider, publisher);
            var request = new AfterCentralInventoryUpdatedRequest { QuanebexInventory = new EntityIdentifierDto { EntityId = inventory.Id } };

            service.AfterCentralInventoryUpdated(request);

            var published = Assert.Single(publisher.Published);
            Assert.Equal("multicast", published.Item1);
            Assert.Equal("quanebexInventoryStatus1Set", published.Item2);
            // The content arrives as bytes holding the XML string serialized in binary form, so it
            // is decoded before the text checks.
            var xml = Utilities.BinaryDeserializeObject<string>((byte[])published.Item3);
            Assert.StartsWith("<?xml", xml);
            // The master number is the AirWaybillMaster value alone, without the "125" prefix.
            Assert.Contains("<MasterAirwayBillNumber>12345675</MasterAirwayBillNumber>", xml);
            Assert.Contains("UpdateQuanebexInventoryStatus1EventPublished", dataProvider.Calls);

            // The proxy hands back this same object, so the service sees the flag on the next
            // call, and the single publication stays single.
            inventory.Status1EventPublished = true;
            service.AfterCentralInventoryUpdated(request);
            Assert.Single(publisher.Published);
        }

        [Fact]
        public void CanCentralInventoryBeUpdated_refuses_a_cleared_record_once_its_live_days_are_over()
        {
            var inventory = NewInventory();
            inventory.CustomsStatusId = new Guid("A642767A-DEE3-4E14-AFF2-9B2A00A20BD4");
            // Both times are relative to now. With the summary 20 days back the record is refused,
            // and with it 2 days back it is allowed, so the service's cut-off lies between 2 and
            // 20 days.
            inventory.OldStatus1Set = DateTime.Now.AddDays(-30);
            inventory.CustomsSummaryTime = DateTime.Now.AddDays(-20);
            var service = NewService(new DataProvider(inventory), new Publisher());
            var request = new CanCentralInventoryBeUpdatedRequest { QuanebexInventoryId = inventory.Id };

            Assert.False(service.CanCentralInventoryBeUpdated(request).CentralInventoryCanBeUpdated);

            inventory.CustomsSummaryTime = DateTime.Now.AddDays(-2);
            Assert.True(service.CanCentralInventoryBeUpdated(request).CentralInventoryCanBeUpdated);
        }
    }
}
