/*
 * Hosts the real DeclarationService over HTTP with Unity and calls it through a WCF client. Its
 * dependencies are Castle proxies whose Recorder interceptor logs every call and answers through a
 * given function. One test arrives a road declaration and checks the lookup query, the data
 * provider update and the orchestration call this produces. The other checks that a refused manual
 * clearance comes back to the client as a typed fault. Each test takes a free local port, opens a
 * host on it and aborts the host when done.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using Castle.DynamicProxy;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Impl.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Impl.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DeclarationService.LicenseCheck;
using CYRETIX.Sequoia.Legacy.Contracts.OrchestrationEngine;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Service.Common.Unity;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Microsoft.Practices.Unity;
using Xunit;

namespace Backend.Tests.DeclarationServiceHost
{
    [Collection("WCF service hosts")] // Mono's WCF shares its HTTP listener table between hosts without locking
    public class ArriveRoadDeclarationsTests
    {
        /// <summary>Records each call by name with its arguments and answers from a table.</summary>
        private sealed class Recorder : IInterceptor
        {
            /// <summary>
            /// Each entry keeps the method name and the invocation's argument array.
            /// </summary>
            public readonly List<Tuple<string, object[]>> Calls = new List<Tuple<string, object[]>>();
            private readonly Func<IInvocation, object> m_Answer;

            public Recorder(Func<IInvocation, object> answer)
            {
                m_Answer = answer;
            }

            public void Intercept(IInvocation invocation)
            {
                // Service calls run on WCF's threads, so additions are made under a lock on the
                // list.
                lock (Calls) Calls.Add(Tuple.Create(invocation.Method.Name, invocation.Arguments));
                invocation.ReturnValue = m_Answer(invocation);
            }
        }

        /// <summary>
        /// One generator for all proxies lets Castle reuse each proxy type it has already built.
        /// </summary>
        private static readonly ProxyGenerator Proxies = new ProxyGenerator();

        /// <summary>
        /// Uses the same BasicHttpBinding as the host endpoint. Each call opens a wrapper from
        /// GetDisposableProxy and disposes it when the call returns.
        /// </summary>
        private class DeclarationServiceClient : ServiceClient<IDeclarationService>
        {
            public DeclarationServiceClient(string address)
                : base(new BasicHttpBinding(), new EndpointAddress(address))
            {
            }

            public void Arrive(ArriveRoadDeclarationsRequest request)
            {
                using (ServiceClientWrapper<IDeclarationService> wrapper = GetDisposableProxy())
                {
                    wrapper.Channel.ArriveRoadDeclarations(request);
                }
            }

            public void SetManualClearance(SetManualClearanceStateRequest request)
            {
                using (ServiceClientWrapper<IDeclarationService> wrapper = GetDisposableProxy())
                {
                    wrapper.Channel.SetManualClearanceState(request);
                }
            }
        }

        private static string FreeAddress()
        {
            // Port 0 lets the OS choose a free port; the listener is stopped at once so the
            // service host can bind that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return "http://localhost:" + port + "/Sequoia/DeclarationService";
        }

        // the declaration service as its host builds it from the container, on the given data provider, lookup and client factory
        private static ServiceHost HostDeclarationService(string address, IInterceptor dataProvider, IInterceptor lookup, IInterceptor clientFactory)
        {
            // Dependencies the tests don't inspect get recorders that answer null, and the
            // identity service names every caller "Tests".
            var container = new UnityContainer();
            container.RegisterInstance(Proxies.CreateInterfaceProxyWithoutTarget<IDeclarationDataProvider>(dataProvider));
            container.RegisterInstance<IDomainEntitiesProvider>(new DomainEntitiesProvider(new UnityContainer()));
            container.RegisterInstance(Proxies.CreateInterfaceProxyWithoutTarget<ISequoiaEntityLookupService>(lookup));
            container.RegisterInstance(Proxies.CreateInterfaceProxyWithoutTarget<ISequoiaEntityLookupServerService>(new Recorder(x => null)));
            container.RegisterInstance(Proxies.CreateInterfaceProxyWithoutTarget<ILicenseChecker>(new Recorder(x => null)));
            container.RegisterInstance(Proxies.CreateInterfaceProxyWithoutTarget<IXmlSerialization>(new Recorder(x => null)));
            container.RegisterInstance(Proxies.CreateInterfaceProxyWithoutTarget<IClientIdentityService>(new Recorder(x => "Tests")));
            container.RegisterInstance(Proxies.CreateInterfaceProxyWithoutTarget<IServiceClientFactory>(clientFactory));
            container.RegisterType(typeof(IDeclarationService), typeof(CYRETIX.Sequoia.DeclarationService.DeclarationService));

            // The host gets the container along with the service type, so the service's
            // constructor arguments come from the registrations above.
            var host = new UnityServiceHost(container, typeof(CYRETIX.Sequoia.DeclarationService.DeclarationService));
            host.AddServiceEndpoint(typeof(IDeclarationService), new BasicHttpBinding(), address);
            host.Open();
            return host;
        }

        [Fact]
        public void ArrivingARoadDeclarationMakesItAnArrivedImportAndSendsItOn()
        {
            var arrivedSubDivisionId = Guid.NewGuid();
            var lookupQueries = new List<string>();
            // Every lookup query is logged and answered with one sub division whose Id getter
            // gives arrivedSubDivisionId; its other members return null.
            var lookup = new Recorder(x =>
            {
                lookupQueries.Add(((ISequoiaQuery)x.Arguments[1]).QueryValue);
                var subDivision = Proxies.CreateInterfaceProxyWithoutTarget<ISubDivisionLookup>(new Recorder(y => y.Method.Name == "get_Id" ? (object)arrivedSubDivisionId : null));
                return new List<ISequoiaEntity> { subDivision };
            });
            // The declaration reads as type IMP; every other data provider call returns null.
            var dataProvider = new Recorder(x => x.Method.Name == "GetDeclarationType" ? "IMP" : null);
            var orchestration = new Recorder(x => null);
            var address = FreeAddress();
            // Any client the service asks the factory for is an orchestration client proxy that
            // records into orchestration.
            var host = HostDeclarationService(address, dataProvider, lookup, new Recorder(
                x => Proxies.CreateInterfaceProxyWithoutTarget<IOrchestrationServiceClient>(orchestration)));
            try
            {
                var userId = Guid.NewGuid();
                var declarationId = Guid.NewGuid();
                var countryId = Guid.NewGuid();
                new DeclarationServiceClient(address) { Credential = new SequoiaCredential { UserId = userId } }.Arrive(new ArriveRoadDeclarationsRequest
                {
                    DeclarationIdentifiers = new List<EntityIdentifierDto> { new EntityIdentifierDto { EntityId = declarationId, EntityType = "IGbDeclaration" } },
                    TransportId = "AB12 CDE",
                    CountryLookup = new CountryLookupDto { Id = countryId },
                });

                // Exactly one lookup was made, for the sub division code IMA.
                Assert.Equal(new[] { "SubDivision = 'IMA'" }, lookupQueries);
                var arrival = Assert.Single(dataProvider.Calls, x => x.Item1 == "UpdateDeclarationForArrival").Item2;
                // The first five arguments are expected in this order: declaration id, the
                // credential's user id, the looked-up sub division id, the country id and the
                // transport id.
                Assert.Equal(new object[] { declarationId, userId, arrivedSubDivisionId, countryId, "AB12 CDE" }, new[] { arrival[0], arrival[1], arrival[2], arrival[3], arrival[4] });
                var send = Assert.Single(orchestration.Calls, x => x.Item1 == "InvokeServerProcess").Item2;
                // The first argument of the orchestration call carries the declaration's id.
                Assert.Equal(declarationId, ((IUniqueIdentifier)send[0]).Id);
            }
            finally
            {
                // Abort closes the host at once without waiting on open sessions, and it runs even
                // when an assertion above fails.
                host.Abort();
            }
        }

        [Fact]
        public void AManualClearanceTheServiceRefusesReachesTheClientWithItsReasons()
        {
            // Return-type defaults: a new value for value types, null for everything else.
            Func<IInvocation, object> defaults = x => x.Method.ReturnType.IsValueType ? Activator.CreateInstance(x.Method.ReturnType) : null;
            // The declaration is in Draft status and the lookup's declaration type is an import;
            // all other members answer their defaults.
            var draftDeclaration = Proxies.CreateInterfaceProxyWithoutTarget<IGbDeclarationData>(new Recorder(x => x.Method.Name == "get_DeclarationStatus" ? "Draft" : defaults(x)));
            var importType = Proxies.CreateInterfaceProxyWithoutTarget<IDeclarationTypeLookup>(new Recorder(x => x.Method.Name == "get_IsImport" ? true : defaults(x)));
            var address = FreeAddress();
            // The client factory answers with a proxy of whatever interface the called factory
            // method returns, and that proxy itself answers defaults.
            var host = HostDeclarationService(address, new Recorder(x => x.Method.Name == "GetGbDeclaration" ? draftDeclaration : defaults(x)),
                new Recorder(x => new List<ISequoiaEntity> { importType }),
                new Recorder(x => Proxies.CreateInterfaceProxyWithoutTarget(x.GetConcreteMethod().ReturnType, new Recorder(defaults))));
            try
            {
                // The refusal must arrive as a FaultException typed with
                // CannotSetManualClearanceFault, not as a general fault.
                var fault = Assert.Throws<FaultException<CannotSetManualClearanceFault>>(() =>
                    new DeclarationServiceClient(address) { Credential = new SequoiaCredential { UserId = Guid.NewGuid() } }.SetManualClearance(new SetManualClearanceStateRequest
                    {
                        DeclarationIdentifier = new EntityIdentifierDto { EntityId = Guid.NewGuid(), EntityType = "IGbDeclaration" },
                        IsCleared = true,
                    }));

                // the clients show these reasons (ManualClearanceController, ImportCustomsActionPresenter: e.Detail.Errors.Select)
                Assert.NotNull(fault.Detail.Errors);
                // Exactly one reason comes back, and it starts with this text.
                Assert.StartsWith("Cannot set ManuallyCleared to true when in an invalid state", Assert.Single(fault.Detail.Errors));
            }
            finally
            {
                host.Abort();
            }
        }
    }
}
