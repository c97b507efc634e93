/*
 * Checks that entity lookups reach the lookup server once per entity type, answer later filtered
 * queries from the cache, and go back to the server after an invalidate event. The fake country
 * server is wrapped as the lookup client and feeds the reference-data service. The lookup service
 * reads that service through a cache that listens on a shared event aggregator. The server's call
 * counter shows which lookups reached it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Impl.Factories;
using CYRETIX.Sequoia.Common.Lookup;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Server.Client.ClientSubscriptionService;
using CYRETIX.Sequoia.Server.Client.LookupService;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using CYRETIX.Sequoia.Service.Contracts.LookupService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using ImpromptuInterface;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Xunit;

namespace Backend.Tests.CommonLookup
{
    /// <summary>
    /// Tests in one xUnit collection run one after another, never in parallel with each other.
    /// </summary>
    [Collection("Dynamic LINQ")]
    public class SequoiaEntityLookupServiceTests
    {
        // the lookup service's one country lookup; it counts the calls that reach the server
        public class CountryLookupServer
        {
            /// <summary>
            /// The test reads this after each lookup: an unchanged count means the cache answered
            /// instead of the server.
            /// </summary>
            public int Calls;

            /// <summary>
            /// Ignores the request and always returns the same two countries, with new Ids on each
            /// call.
            /// </summary>
            public GetCountryLookupsResponse GetCountryLookups(GetCountryLookupsRequest request)
            {
                Calls++;
                return new GetCountryLookupsResponse
                {
                    Countries = new List<CountryLookupDto>
                    {
                        new CountryLookupDto { Id = Guid.NewGuid(), IsoCode = "GB", CountryName = "United Kingdom" },
                        new CountryLookupDto { Id = Guid.NewGuid(), IsoCode = "FR", CountryName = "France" }
                    }
                };
            }
        }

        public class SubscriptionServer
        {
            public void Subscribe(SubscriptionServiceToken token, EventHandler<MessageReceivedEventArgs> callback) { }
        }

        [Fact]
        public void LooksUpEntitiesThroughTheLookupServiceOnceThenFiltersTheCache()
        {
            // the client's lookups (country, currency, …) fill the cache from the lookup service's method for that entity
            // the first time, then answer each DevExpress filter from the cache
            var server = new CountryLookupServer();
            var referenceData = new ReferenceDataLookupService(server.ActLike<ILookupServiceClient>(), new DomainEntitiesProvider(new UnityContainer()));
            var eventAggregator = new EventAggregator();
            // The cache gets the same aggregator the test publishes on, so the invalidate event
            // below reaches it.
            var lookups = new SequoiaEntityLookupService(new SequoiaEntityLookupCache(new SubscriptionServer().ActLike<ISubscriptionService>(), eventAggregator), referenceData);

            var france = (ICountryLookup)Assert.Single(lookups.Lookup(typeof(ICountryLookup), new SequoiaQuery("[IsoCode] = 'FR'")));
            Assert.Equal("France", france.CountryName);
            // A null filter returns both cached countries, and the count of 1 on the next line
            // shows that only the first lookup went to the server.
            Assert.Equal(2, lookups.Lookup(typeof(ICountryLookup), new SequoiaQuery(null)).Count());
            Assert.Equal(1, server.Calls);

            // Publishing the country type clears that entity's cached lookups, so the next lookup
            // fetches again and the count goes to 2.
            eventAggregator.GetEvent<InvalidateLookupCacheEvent>().Publish(typeof(ICountryLookup));
            lookups.Lookup(typeof(ICountryLookup), new SequoiaQuery(null));
            Assert.Equal(2, server.Calls);
        }
    }
}
