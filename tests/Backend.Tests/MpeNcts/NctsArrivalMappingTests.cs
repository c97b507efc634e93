/*
 * Tests the mappers that turn transit arrival and declaration entities into gateway payloads. The
 * entities are interface proxies that store each property that is set and return it when read, so
 * a test fills only what it needs and every other member reads as null or a default. The arrival
 * cases check trimming of padded text, the EN language fields, seal numbering, and that an empty
 * trader and an empty event list become null. The declaration case checks that the
 * not-valid-for-EC flag arrives inverted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Castle.DynamicProxy;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Mpe.Ncts.NctsArrivalMapping;
using CYRETIX.Sequoia.Mpe.Ncts.NctsDeclarationMapping;
using Xunit;

namespace Backend.Tests.MpeNcts
{
    public class NctsArrivalMappingTests
    {
        private static readonly ProxyGenerator Proxies = new ProxyGenerator();

        /// <summary>A property keeps what was set on it; any other member returns its type's default.</summary>
        private sealed class Properties : IInterceptor
        {
            /// <summary>
            /// Keyed by property name without the set_ or get_ prefix, so a value stored by a
            /// setter is found by the matching getter.
            /// </summary>
            private readonly Dictionary<string, object> m_Values = new Dictionary<string, object>();

            public void Intercept(IInvocation invocation)
            {
                var name = invocation.Method.Name;
                if (name.StartsWith("set_"))
                {
                    // Setters return void, so nothing is assigned to ReturnValue.
                    m_Values[name.Substring(4)] = invocation.Arguments[0];
                    return;
                }

                var type = invocation.Method.ReturnType;
                // A getter for a property that was set returns the stored value. Any other call
                // gets default(T) for value types and null for references.
                invocation.ReturnValue = name.StartsWith("get_") && m_Values.TryGetValue(name.Substring(4), out var value)
                    ? value
                    : type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null;
            }
        }

        /// <summary>
        /// Each call builds a fresh interceptor, so every proxy has its own property store.
        /// </summary>
        private static T New<T>() where T : class
        {
            return Proxies.CreateInterfaceProxyWithoutTarget<T>(new Properties());
        }

        private static INctsArrival Arrival(INctsParty trader, IList<INctsArrivalEnRouteEvent> events)
        {
            var arrival = New<INctsArrival>();
            arrival.NctsMovement = New<INctsMovement>();
            // Values are padded with spaces so the assertions can show the mapper trims them: "
            // LRN1 " comes out as "LRN1".
            arrival.NctsMovement.LocalReferenceNumber = " LRN1 ";
            arrival.NctsMovement.MovementReference = "24GB0001 ";
            arrival.ArrivalNotificationPlace = " Dover";
            arrival.DestinationTrader = trader;
            arrival.EnRouteEvents = events;
            return arrival;
        }

        [Fact]
        public void AnArrivalBecomesTheHeliosPayloadWithItsTraderEventsIncidentAndSealsInOrder()
        {
            var trader = New<INctsParty>();
            trader.Name = " Acme Ltd ";
            trader.Country = New<ICountryLookup>();
            trader.Country.IsoCode = "GB";
            var enRouteEvent = New<INctsArrivalEnRouteEvent>();
            enRouteEvent.ItemNumber = 1;
            enRouteEvent.Place = " Calais ";
            enRouteEvent.Incident = New<INctsEnRouteEventIncident>();
            enRouteEvent.Incident.Information = " seal broken ";
            // The seal numbers " S1" and "S2 " are expected back trimmed, and numbered 1 and 2 in
            // list order.
            enRouteEvent.Seals = new[] { " S1", "S2 " }.Select(number => { var seal = New<INctsSeal>(); seal.SealNumber = number; return seal; }).ToList();

            var payload = NctsArrivalToHeliosPayloadMapper.MapArrival(Arrival(trader, new List<INctsArrivalEnRouteEvent> { enRouteEvent }));

            // NotificationPlaceLanguage is expected to be EN even though the arrival never sets a
            // language.
            Assert.Equal(("LRN1", "24GB0001", "Dover", "EN"), (payload.LocalReferenceNumber, payload.MovementReferenceNumber, payload.ArrivalToSave.NotificationPlace, payload.ArrivalToSave.NotificationPlaceLanguage));
            Assert.Equal(("Acme Ltd", "GB", "EN"), (payload.ArrivalToSave.DestinationTrader.Name, payload.ArrivalToSave.DestinationTrader.Country, payload.ArrivalToSave.DestinationTrader.AddressLanguage));
            var mapped = Assert.Single(payload.ArrivalToSave.EnRouteEvents);
            // IncidentFlag is expected to be 1 when an incident is present. Transhipment was never
            // set, so it stays null.
            Assert.Equal((1, "Calais", 1, "seal broken"), (mapped.Number, mapped.EventPlace, mapped.Incident.IncidentFlag, mapped.Incident.Information));
            Assert.Null(mapped.Transhipment);
            Assert.Equal(new[] { (1, "S1"), (2, "S2") }, mapped.Seals.Select(x => (x.Order, x.Number)));
        }

        [Fact]
        public void AnEmptyTraderAndNoEventsAreLeftOut()
        {
            // A trader proxy with nothing set counts as empty and is expected to map to null. An
            // empty event list is expected to map to null too, rather than to an empty list.
            var payload = NctsArrivalToHeliosPayloadMapper.MapArrival(Arrival(New<INctsParty>(), new List<INctsArrivalEnRouteEvent>()));

            Assert.Null(payload.ArrivalToSave.DestinationTrader);
            Assert.Null(payload.ArrivalToSave.EnRouteEvents);
        }

        [Fact]
        public void AGuaranteeMarkedNotValidForTheEcIsSentToHeliosAsNotValidForTheEc()
        {
            var guarantee = New<INctsDeclarationGuarantee>();
            guarantee.ReferenceNumber = "21GB0000010000GX1";
            guarantee.IsNotValidForEc = true;
            var declaration = New<INctsDeclaration>();
            declaration.NctsMovement = New<INctsMovement>();
            declaration.ProcedureType = New<INctsProcedureTypeLookup>();
            // The movement and procedure type are set to empty proxies rather than left null; only
            // the guarantee carries data.
            declaration.Guarantees = new List<INctsDeclarationGuarantee> { guarantee };

            // Single at both levels asserts that there is one guarantee group holding one detail.
            var detail = NctsDeclarationToHeliosPayloadMapper.MapDeclaration(declaration).Guarantees.Single().Guarantees.Single();

            Assert.Equal("21GB0000010000GX1", detail.ReferenceNumber);
            // IsNotValidForEc set to true becomes ValidForEc false.
            Assert.False(detail.ValidForEc);
        }
    }
}
