/*
 * Tests the shipment service against a RealProxy that stands in for its data provider. The proxy
 * answers every call with a default value and keeps the MUCR close passed to
 * UpsertShipmentMucrClose, so a test can read what the service tried to store. NewService passes
 * that proxy plus a domain entities provider over an empty Unity container, and null for every
 * other dependency. Only service paths that touch nothing but those two can run here.
 */
using System;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using CYRETIX.Sequoia.Common.Domain.Impl.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.ShipmentService.DataContracts;
using Microsoft.Practices.Unity;
using Xunit;

namespace Backend.Tests.Shipment
{
    public class ShipmentServiceTests
    {
        // a shipment data provider that records the MUCR close it is asked to store and finds no shipment
        private class ShipmentData : RealProxy
        {
            /// <summary>
            /// Stays null unless the service calls UpsertShipmentMucrClose, so a test that reads it
            /// after an unexpected path fails with a null dereference.
            /// </summary>
            public IShipmentMucrCloseData StoredMucrClose;

            public ShipmentData() : base(typeof(IShipmentDataProvider))
            {
            }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                // The first argument is taken as the record; calls to other methods are answered
                // without recording anything.
                if (call.MethodName == "UpsertShipmentMucrClose")
                {
                    StoredMucrClose = (IShipmentMucrCloseData)call.InArgs[0];
                }
                var returnType = ((System.Reflection.MethodInfo)call.MethodBase).ReturnType;
                // Value-type results get their default (false, 0, Guid.Empty) because a null
                // return cannot be unboxed into them; reference types and void get null, so every
                // lookup finds nothing.
                object result = returnType.IsValueType && returnType != typeof(void) ? Activator.CreateInstance(returnType) : null;
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }

        private static CYRETIX.Sequoia.ShipmentService.ShipmentService NewService(ShipmentData data)
        {
            return new CYRETIX.Sequoia.ShipmentService.ShipmentService(new DomainEntitiesProvider(new UnityContainer()),
                (IShipmentDataProvider)data.GetTransparentProxy(), null, null, null, null, null, null, null);
        }

        [Fact]
        public void CloseShipmentMucr_StoresTheMucrCloseOfTheShipmentToBeTriedThirtySecondsLater()
        {
            var data = new ShipmentData();
            var shipmentId = Guid.NewGuid();

            // Only the identifier's EntityId is set; the request carries nothing else.
            NewService(data).CloseShipmentMucr(new CloseShipmentMucrRequest { ShipmentIdentifier = new EntityIdentifierDto { EntityId = shipmentId } });

            Assert.Equal(shipmentId, data.StoredMucrClose.ShipmentId);
            // DateTime.Now is read after the call, so a WaitPeriod of call time plus 30 seconds
            // lands in the 25 to 31 second window as long as the call and assertion take under
            // five seconds.
            Assert.InRange(data.StoredMucrClose.WaitPeriod, DateTime.Now.AddSeconds(25), DateTime.Now.AddSeconds(31));
        }

        [Fact]
        public void ProcessShipmentFinalisationFailure_OfAnUnknownMucr_Fails()
        {
            // The proxy finds no shipment for any MUCR, so the service reports the unknown master
            // UCR as a NullReferenceException carrying its own message.
            var exception = Assert.Throws<NullReferenceException>(() =>
                NewService(new ShipmentData()).ProcessShipmentFinalisationFailure(new ProcessShipmentFinalisationFailureRequest { Mucr = "GB123" }));

            Assert.Equal("Master-Ucr not found.", exception.Message);
        }
    }
}
