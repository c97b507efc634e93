/*
 * Checks EntityLinkingService operations by standing in for its data provider with a RealProxy
 * that records each call and answers with a default value. The service gets the transparent proxy
 * as its IEntityLinkingDataProvider and null for its other four dependencies, and each test
 * inspects the recorded calls or the service's answers.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using Xunit;

namespace Backend.Tests.EntityLinkingServiceHost
{
    // The operations written for the build (src/Written/EntityLinkingService.Written.cs), through the service as WCF calls it.
    public class EntityLinkingServiceTests
    {
        private class DataProvider : RealProxy
        {
            /// <summary>
            /// One entry per call, in call order: the method name and its argument array.
            /// </summary>
            public readonly List<Tuple<string, object[]>> Calls = new List<Tuple<string, object[]>>();

            public DataProvider() : base(typeof(IEntityLinkingDataProvider)) { }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                Calls.Add(Tuple.Create(call.MethodName, call.Args));
                var returnType = ((MethodInfo)call.MethodBase).ReturnType;
                // Value types get their default, so a Guid comes back as Guid.Empty;
                // Activator.CreateInstance gives null for a Nullable type, and reference types and
                // void get null too.
                object result = returnType.IsValueType && returnType != typeof(void) ? Activator.CreateInstance(returnType) : null;
                // No out arguments are returned, hence the null array and the count of 0.
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }

        private static CYRETIX.Sequoia.EntityLinkingService.EntityLinkingService NewService(DataProvider dataProvider) =>
            new CYRETIX.Sequoia.EntityLinkingService.EntityLinkingService((IEntityLinkingDataProvider)dataProvider.GetTransparentProxy(), null, null, null, null);

        [Fact]
        public void UnlinkDeliveryNoteFromShipment_UnlinksTheNamedDeliveryNoteFromTheNamedShipment()
        {
            var dataProvider = new DataProvider();
            Guid deliveryNoteId = Guid.NewGuid(), shipmentId = Guid.NewGuid();

            NewService(dataProvider).UnlinkDeliveryNoteFromShipment(new UnlinkDeliveryNoteFromShipmentRequest
            {
                DeliveryNoteIdentifier = new EntityIdentifierDto { EntityId = deliveryNoteId },
                ShipmentToUnlinkFrom = new EntityIdentifierDto { EntityId = shipmentId }
            });

            // Exactly one data provider call must be made.
            var call = Assert.Single(dataProvider.Calls);
            Assert.Equal("UnlinkDeliveryNoteFromShipment", call.Item1);
            // Arguments must come in this order: delivery note first, then the shipment.
            Assert.Equal(new object[] { deliveryNoteId, shipmentId }, call.Item2);
        }

        [Fact]
        public void RelatedIdentifierQueries_AnswerNothing_WhenNothingIsLinked()
        {
            var dataProvider = new DataProvider();
            var service = NewService(dataProvider);
            var deliveryNote = new EntityIdentifierDto { EntityId = Guid.NewGuid() };

            // With the proxy answering only defaults, each query must turn that into a null
            // response or a null collection note.
            Assert.Null(service.GetShipmentIdentifierRelatedToDeliveryNote(new GetShipmentIdentifierRelatedToDeliveryNoteRequest { DeliveryNoteIdentifier = deliveryNote }));
            Assert.Null(service.GetJobHeaderIdentifierRelatedToDeliveryNote(new GetJobHeaderIdentifierRelatedToDeliveryNoteRequest { DeliveryNoteIdentifier = deliveryNote }));
            Assert.Null(service.GetCollectionNoteForQuanebexInventory(new GetCollectionNoteForQuanebexInventoryRequest { EntityIdentifier = deliveryNote }).CollectionNote);
        }
    }
}
