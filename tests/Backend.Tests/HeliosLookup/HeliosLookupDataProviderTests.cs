/*
 * Checks that lookup lists are fetched from the Helios gateway once and then served from the cache
 * service. One RealProxy serves every service client the provider asks for, and it answers calls
 * by method name. Get and Put act on an in-memory dictionary, while GetStandingData records its
 * key and returns a fixed JSON list of two indicators. The provider is called twice, and the
 * single recorded gateway call shows the second answer came from the cache.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using CYRETIX.Sequoia.HeliosLookupDataProvider;
using CYRETIX.Sequoia.Server.Client;
using Xunit;

namespace Backend.Tests.HeliosLookup
{
    public class HeliosLookupDataProviderTests
    {
        // the cache service keeps what is put; the Helios gateway answers GetStandingData with one lookup list and counts the calls
        private class ServiceClients : IServiceClientFactory
        {
            /// <summary>
            /// Cache key to stored JSON; the Get and Put calls of the proxied cache client read and
            /// write it.
            /// </summary>
            public readonly Dictionary<string, string> Cache = new Dictionary<string, string>();
            /// <summary>
            /// Each GetStandingData key in the order it was called, so the test can count gateway
            /// calls.
            /// </summary>
            public readonly List<string> GatewayCalls = new List<string>();

            /// <summary>
            /// Any requested client interface is served by a transparent proxy, so no client
            /// interface has to be implemented here.
            /// </summary>
            public TServiceClient GetServiceClient<TServiceClient>(params object[] constructorOverrides) where TServiceClient : IServiceClient
                => (TServiceClient)new Client(typeof(TServiceClient), this).GetTransparentProxy();

            private class Client : RealProxy
            {
                private readonly ServiceClients m_Owner;

                public Client(Type type, ServiceClients owner) : base(type)
                {
                    m_Owner = owner;
                }

                /// <summary>
                /// Dispatches on the method name alone. Any method other than Get, Put and
                /// GetStandingData returns null, and Get also returns null on a miss because
                /// TryGetValue leaves cached null.
                /// </summary>
                public override IMessage Invoke(IMessage msg)
                {
                    var call = (IMethodCallMessage)msg;
                    object result = null;
                    switch (call.MethodName)
                    {
                        case "Get":
                            m_Owner.Cache.TryGetValue((string)call.GetArg(0), out var cached);
                            result = cached;
                            break;
                        case "Put":
                            m_Owner.Cache[(string)call.GetArg(0)] = (string)call.GetArg(1);
                            break;
                        case "GetStandingData":
                            m_Owner.GatewayCalls.Add((string)call.GetArg(0));
                            // Two indicators, A and F, under a 200 status code; the assertions
                            // below rely on their order.
                            result = "{\"StatusCode\":200,\"SpecificCircumstanceIndicators\":[{\"Code\":\"A\",\"Description\":\"Postal and express consignments\"},{\"Code\":\"F\",\"Description\":\"Road mode of transport\"}]}";
                            break;
                    }

                    // The result goes back to the proxy's caller with no out arguments; for Put
                    // the result is null.
                    return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
                }
            }
        }

        [Fact]
        public void LookupsAreFetchedFromHeliosOnceAndThenServedFromTheCache()
        {
            var clients = new ServiceClients();
            var provider = new DataProvider(clients);

            // The first call misses the cache, asks the gateway and stores the answer; the second
            // call finds it in the cache.
            var first = provider.GetIcsSpecificCircumstanceIndicatorLookups();
            var second = provider.GetIcsSpecificCircumstanceIndicatorLookups();

            // Exactly one gateway call, with the lookup's route as its argument.
            Assert.Equal(new[] { "/lookup/icsSpecificCircumstanceIndicator" }, clients.GatewayCalls);
            Assert.Equal(2, first.Count);
            // The second element is F, so order is kept through caching.
            Assert.Equal("F", second[1].Code);
            Assert.Equal("Road mode of transport", second[1].Description);
        }
    }
}
