using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using Castle.DynamicProxy;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Impl.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Service.Common.Unity;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.ServiceContracts;
using CYRETIX.Sequoia.TransportationService;
using CYRETIX.Sequoia.TransportationService.AirWaybillDefaulter;
using CYRETIX.Sequoia.TransportationService.BarcodeLabelDefaulter;
using CYRETIX.Sequoia.TransportationService.CollectionNoteDefaulter.Interfaces;
using CYRETIX.Sequoia.TransportationService.ConsignmentSecurityDeclaration;
using CYRETIX.Sequoia.TransportationService.DeliveryNoteDefaulter.Interfaces;
using Microsoft.Practices.Unity;
using Xunit;

namespace Backend.Tests.Transportation
{
    [Collection("WCF service hosts")] // Mono's WCF shares its HTTP listener table between hosts without locking
    public class TransportServiceTests
    {
        /// <summary>The transportation data provider: knows two driver identification types; reading air waybill texts fails.</summary>
        private sealed class DataProvider : IInterceptor
        {
            public void Intercept(IInvocation invocation)
            {
                switch (invocation.Method.Name)
                {
                    case "GetDriverIdentificationTypes":
                        invocation.ReturnValue = new List<string> { "Passport", "Driving licence" };
                        break;
                    case "GetAirWaybillTextList":
                        throw new InvalidOperationException("database is down");
                    default:
                        throw new NotSupportedException(invocation.Method.Name);
                }
            }
        }

        private sealed class NotCalled : IInterceptor
        {
            public void Intercept(IInvocation invocation)
            {
                throw new NotSupportedException(invocation.Method.Name);
            }
        }

        private static readonly ProxyGenerator Proxies = new ProxyGenerator();

        private static T Unused<T>() where T : class
        {
            return Proxies.CreateInterfaceProxyWithoutTarget<T>(new NotCalled());
        }

        // the service's container as the host's App.config maps it, with this machine's data provider replaced
        private static IUnityContainer Container()
        {
            var container = new UnityContainer();
            container.RegisterInstance<ITransportationDataProvider>(Proxies.CreateInterfaceProxyWithoutTarget<ITransportationDataProvider>(new DataProvider()));
            container.RegisterInstance<IDomainEntitiesProvider>(new DomainEntitiesProvider(new UnityContainer()));
            container.RegisterInstance(Unused<ISequoiaEntityLookupService>());
            container.RegisterInstance(Unused<IServiceClientFactory>());
            container.RegisterInstance(Unused<ICollectionNoteProvider>());
            container.RegisterInstance(Unused<IDeliveryNoteProvider>());
            container.RegisterInstance(Unused<IAirWaybillProvider>());
            container.RegisterInstance(Unused<IBarcodeLabelProvider>());
            container.RegisterInstance(Unused<IXmlSerialization>());
            container.RegisterInstance(Unused<IConsignmentSecurityDeclarationProvider>());
            container.RegisterType(typeof(ITransportationService), typeof(TransportService));
            return container;
        }

        private static string FreeAddress()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return "http://localhost:" + port + "/Sequoia/TransportationService";
        }

        // over basic HTTP, as the WCF proxy calls it (Mono's net.tcp transport drops a fault reply)
        private static void WithService(Action<ITransportationService> call)
        {
            var address = FreeAddress();
            var host = new UnityServiceHost(Container(), typeof(TransportService));
            host.AddServiceEndpoint(typeof(ITransportationService), new BasicHttpBinding(), address);
            host.Open();
            var factory = new ChannelFactory<ITransportationService>(new BasicHttpBinding(), address);
            try
            {
                call(factory.CreateChannel());
            }
            finally
            {
                factory.Abort();
                host.Abort();
            }
        }

        [Fact]
        public void HostedServiceAnswersFromItsDataProvider()
        {
            WithService(service =>
            {
                var response = service.GetDriverIdentificationTypes(new GetDriverIdentificationTypesRequest());

                Assert.Equal(new[] { "Passport", "Driving licence" }, response.IdentificationTypes);
            });
        }

        [Fact]
        public void UnexpectedFailureReachesTheCallerAsTheOperationsMessage()
        {
            WithService(service =>
            {
                var fault = Assert.Throws<FaultException>(() => service.GetAirWaybillTextList(new GetAirWaybillTextListRequest()));

                Assert.Equal(TransportationMessages.GetAirWaybillTextList, fault.Message);
            });
        }
    }
}
