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
            public readonly List<Tuple<string, object[]>> Calls = new List<Tuple<string, object[]>>();
            private readonly Func<IInvocation, object> m_Answer;

            public Recorder(Func<IInvocation, object> answer)
            {
                m_Answer = answer;
            }

            public void Intercept(IInvocation invocation)
            {
                lock (Calls) Calls.Add(Tuple.Create(invocation.Method.Name, invocation.Arguments));
                invocation.ReturnValue = m_Answer(invocation);
            }
        }

        private static readonly ProxyGenerator Proxies = new ProxyGenerator();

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
        }

        private static string FreeAddress()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return "http://localhost:" + port + "/Sequoia/DeclarationService";
        }

        [Fact]
        public void ArrivingARoadDeclarationMakesItAnArrivedImportAndSendsItOn()
        {
            var arrivedSubDivisionId = Guid.NewGuid();
            var lookupQueries = new List<string>();
            var lookup = new Recorder(x =>
            {
                lookupQueries.Add(((ISequoiaQuery)x.Arguments[1]).QueryValue);
                var subDivision = Proxies.CreateInterfaceProxyWithoutTarget<ISubDivisionLookup>(new Recorder(y => y.Method.Name == "get_Id" ? (object)arrivedSubDivisionId : null));
                return new List<ISequoiaEntity> { subDivision };
            });
            var dataProvider = new Recorder(x => x.Method.Name == "GetDeclarationType" ? "IMP" : null);
            var orchestration = new Recorder(x => null);
            var container = new UnityContainer();
            container.RegisterInstance(Proxies.CreateInterfaceProxyWithoutTarget<IDeclarationDataProvider>(dataProvider));
            container.RegisterInstance<IDomainEntitiesProvider>(new DomainEntitiesProvider(new UnityContainer()));
            container.RegisterInstance(Proxies.CreateInterfaceProxyWithoutTarget<ISequoiaEntityLookupService>(lookup));
            container.RegisterInstance(Proxies.CreateInterfaceProxyWithoutTarget<ISequoiaEntityLookupServerService>(new Recorder(x => null)));
            container.RegisterInstance(Proxies.CreateInterfaceProxyWithoutTarget<ILicenseChecker>(new Recorder(x => null)));
            container.RegisterInstance(Proxies.CreateInterfaceProxyWithoutTarget<IXmlSerialization>(new Recorder(x => null)));
            container.RegisterInstance(Proxies.CreateInterfaceProxyWithoutTarget<IClientIdentityService>(new Recorder(x => "Tests")));
            container.RegisterInstance(Proxies.CreateInterfaceProxyWithoutTarget<IServiceClientFactory>(new Recorder(
                x => Proxies.CreateInterfaceProxyWithoutTarget<IOrchestrationServiceClient>(orchestration))));
            container.RegisterType(typeof(IDeclarationService), typeof(CYRETIX.Sequoia.DeclarationService.DeclarationService));

            var address = FreeAddress();
            var host = new UnityServiceHost(container, typeof(CYRETIX.Sequoia.DeclarationService.DeclarationService));
            host.AddServiceEndpoint(typeof(IDeclarationService), new BasicHttpBinding(), address);
            host.Open();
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

                Assert.Equal(new[] { "SubDivision = 'IMA'" }, lookupQueries);
                var arrival = Assert.Single(dataProvider.Calls, x => x.Item1 == "UpdateDeclarationForArrival").Item2;
                Assert.Equal(new object[] { declarationId, userId, arrivedSubDivisionId, countryId, "AB12 CDE" }, new[] { arrival[0], arrival[1], arrival[2], arrival[3], arrival[4] });
                var send = Assert.Single(orchestration.Calls, x => x.Item1 == "InvokeServerProcess").Item2;
                Assert.Equal(declarationId, ((IUniqueIdentifier)send[0]).Id);
            }
            finally
            {
                host.Abort();
            }
        }
    }
}
