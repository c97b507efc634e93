/*
 * Tests the transportation service, hosted in WCF, and several of its data defaulters. Castle
 * DynamicProxy interceptors stand in for dependencies. DataProvider knows driver identification
 * types and fails air waybill texts, NotCalled throws on any call so an unplanned use shows up,
 * and JobAndCrm hands out service clients that return one job and one account. WithService hosts
 * TransportService over basic HTTP on a free loopback port, hands the test a channel and aborts
 * both afterwards. The defaulter tests build entities through DomainEntitiesProvider and check
 * which fields end up filled or left blank.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using Castle.DynamicProxy;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Enum;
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
using CYRETIX.Sequoia.TransportationService.CollectionNoteDefaulter.Defaulters;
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
                // Dispatch is by method name only, so any overloads of a name get the same answer.
                switch (invocation.Method.Name)
                {
                    case "GetDriverIdentificationTypes":
                        invocation.ReturnValue = new List<string> { "Passport", "Driving licence" };
                        break;
                    case "GetAirWaybillTextList":
                        // This failure is raised inside the service call; the fault test expects
                        // the caller to see the operation's own message instead of this text.
                        throw new InvalidOperationException("database is down");
                    default:
                        // Any other data call fails with the method's name, so a test that reaches
                        // an unplanned query shows which one.
                        throw new NotSupportedException(invocation.Method.Name);
                }
            }
        }

        private sealed class NotCalled : IInterceptor
        {
            public void Intercept(IInvocation invocation)
            {
                // Every call fails, so a dependency given this interceptor must not be used by the
                // code under test.
                throw new NotSupportedException(invocation.Method.Name);
            }
        }

        /// <summary>The service client factory: hands out job and CRM services that know one job and one account.</summary>
        private sealed class JobAndCrm : IInterceptor
        {
            /// <summary>
            /// May be null: the FWB test passes no job, so a GetJob call there returns null.
            /// </summary>
            private readonly IJobHeader m_Job;
            private readonly IAccount m_Account;

            public JobAndCrm(IJobHeader job, IAccount account)
            {
                m_Job = job;
                m_Account = account;
            }

            public void Intercept(IInvocation invocation)
            {
                switch (invocation.Method.Name)
                {
                    case "GetServiceClient":
                        // GetConcreteMethod gives the closed method, so its return type is the
                        // client interface actually asked for. That client is proxied with this
                        // same interceptor, so GetJob and GetAccount on any client answer from the
                        // two fields.
                        invocation.ReturnValue = Proxies.CreateInterfaceProxyWithoutTarget(invocation.GetConcreteMethod().ReturnType, this);
                        break;
                    case "GetJob":
                        invocation.ReturnValue = m_Job;
                        break;
                    case "GetAccount":
                        invocation.ReturnValue = m_Account;
                        break;
                    default:
                        throw new NotSupportedException(invocation.Method.Name);
                }
            }
        }

        /// <summary>
        /// One shared generator lets Castle reuse the proxy types it has already built across
        /// tests.
        /// </summary>
        private static readonly ProxyGenerator Proxies = new ProxyGenerator();

        private static T Unused<T>() where T : class
        {
            // A proxy with no target, whose every member throws through NotCalled.
            return Proxies.CreateInterfaceProxyWithoutTarget<T>(new NotCalled());
        }

        // the service's container as the host's App.config maps it, with this machine's data provider replaced
        private static IUnityContainer Container()
        {
            var container = new UnityContainer();
            // The only dependency with real answers; everything registered after it throws if
            // used.
            container.RegisterInstance<ITransportationDataProvider>(Proxies.CreateInterfaceProxyWithoutTarget<ITransportationDataProvider>(new DataProvider()));
            // The domain entities provider gets its own empty container, separate from the one
            // handed to the host.
            container.RegisterInstance<IDomainEntitiesProvider>(new DomainEntitiesProvider(new UnityContainer()));
            container.RegisterInstance(Unused<ISequoiaEntityLookupService>());
            container.RegisterInstance(Unused<IServiceClientFactory>());
            container.RegisterInstance(Unused<ICollectionNoteProvider>());
            container.RegisterInstance(Unused<IDeliveryNoteProvider>());
            container.RegisterInstance(Unused<IAirWaybillProvider>());
            container.RegisterInstance(Unused<IBarcodeLabelProvider>());
            container.RegisterInstance(Unused<IXmlSerialization>());
            container.RegisterInstance(Unused<IConsignmentSecurityDeclarationProvider>());
            // The mapping UnityServiceHost resolves when it creates TransportService, pulling in
            // the instances above.
            container.RegisterType(typeof(ITransportationService), typeof(TransportService));
            return container;
        }

        private static string FreeAddress()
        {
            // Port 0 makes the OS pick a free loopback port; the listener is stopped at once so
            // the service host can bind that port.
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
            // The host is opened before the channel factory is made, so the first call finds a
            // listener.
            host.Open();
            var factory = new ChannelFactory<ITransportationService>(new BasicHttpBinding(), address);
            try
            {
                call(factory.CreateChannel());
            }
            finally
            {
                // Abort tears both down at once, even after a fault, where Close could wait or
                // throw.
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

                // Both strings from DataProvider reach the caller in order after crossing the
                // wire.
                Assert.Equal(new[] { "Passport", "Driving licence" }, response.IdentificationTypes);
            });
        }

        [Fact]
        public void UnexpectedFailureReachesTheCallerAsTheOperationsMessage()
        {
            WithService(service =>
            {
                // The non-generic FaultException is expected, carrying a message rather than a
                // typed detail.
                var fault = Assert.Throws<FaultException>(() => service.GetAirWaybillTextList(new GetAirWaybillTextListRequest()));

                // The message is the operation's entry in TransportationMessages, not the data
                // provider's "database is down".
                Assert.Equal(TransportationMessages.GetAirWaybillTextList, fault.Message);
            });
        }

        // The air waybill already made for an air export shipment that has no origin airport is defaulted again when it is opened:
        // its number still matches the shipment's, so it keeps its airport and is not marked as changed
        [Fact]
        public void ExistingAirWaybillOfAShipmentWithoutOriginIsDefaulted()
        {
            var entities = new DomainEntitiesProvider(new UnityContainer());
            var shipment = entities.CreateSequoiaEntity<IShipment>(Guid.NewGuid());
            shipment.ShipmentCategory = entities.CreateSequoiaEntity<IShipmentCategoryLookup>();
            shipment.ShipmentCategory.TransportMode = "category://air";
            shipment.ShipmentType = entities.CreateSequoiaEntity<IShipmentTypeLookup>();
            shipment.ShipmentType.IsExport = true;
            // The master is the prefix and number joined by a hyphen, the same pair the header
            // holds below.
            shipment.Master = "125-12345678";
            // The shipment was last modified a day before the header.
            shipment.ModifiedOn = DateTime.Now.AddDays(-1);
            var header = entities.CreateSequoiaEntity<IAirWaybillHeader>(Guid.NewGuid());
            header.AirWaybillType = AirWaybillType.Master;
            header.AirWaybillPrefix = "125";
            header.AirWaybillMaster = "12345678";
            header.Airport = "LHR";
            header.ModifiedOn = DateTime.Now;

            // Both services are Unused, so the defaulter must finish this case without calling a
            // service client or a lookup.
            new ShipmentAirWaybillDataDefaulter(Unused<IServiceClientFactory>(), entities, Unused<ISequoiaEntityLookupService>())
                .DefaultData(header, Guid.NewGuid(), new List<ISequoiaEntity> { shipment });

            // The header's airport survives, though the shipment gives no origin to default from.
            Assert.Equal("LHR", header.Airport);
            // DataChanged stays false, so opening the waybill doesn't mark it as edited.
            Assert.False(header.DataChanged);
        }

        // A new master air waybill for a shipment whose consignor's CRM account has no address: the FWB data is defaulted
        // without the consignor's address
        [Fact]
        public void NewMasterAirWaybillOfAConsignorWithoutAddressIsDefaulted()
        {
            var entities = new DomainEntitiesProvider(new UnityContainer());
            var account = entities.CreateSequoiaEntity<IAccount>(Guid.NewGuid());
            // The account has only a name; it has no address.
            account.Name = "Acme";
            var shipment = entities.CreateSequoiaEntity<IShipment>(Guid.NewGuid());
            shipment.Consignor = account;
            var header = entities.CreateSequoiaEntity<IAirWaybillHeader>();
            header.AirWaybillType = AirWaybillType.Master;
            // Shipper and consignee each get an empty FWB address record, giving the defaulter
            // somewhere to write.
            header.Shipper = entities.CreateSequoiaEntity<IAirWaybillAddress>();
            header.Shipper.FwbData = entities.CreateSequoiaEntity<IFwbAddress>();
            header.Consignee = entities.CreateSequoiaEntity<IAirWaybillAddress>();
            header.Consignee.FwbData = entities.CreateSequoiaEntity<IFwbAddress>();

            // No job is given, so only GetAccount returns something useful; GetJob returns null.
            new FwbDataDefaulter(Proxies.CreateInterfaceProxyWithoutTarget<IServiceClientFactory>(new JobAndCrm(null, account)), entities)
                .DefaultData(header, Guid.NewGuid(), new List<ISequoiaEntity> { shipment });

            // The shipper's FWB name is left null rather than being filled from the account.
            Assert.Null(header.Shipper.FwbData.Name);
        }

        // a collection note for a job collects from the consignor; a consignor with two addresses, neither primary nor marked
        // for collection, gets a note with the collect-from address left blank instead of failing the note
        [Fact]
        public void CollectionNoteForAConsignorWithoutAPrimaryAddressLeavesTheCollectFromAddressBlank()
        {
            var provider = new DomainEntitiesProvider(new UnityContainer());
            var consignor = provider.CreateSequoiaEntity<IAccount>(Guid.NewGuid());
            consignor.Name = "ACME FREIGHT";
            // Two blank addresses, neither flagged as primary or for collection.
            consignor.Addresses = new List<IAccountAddress> { provider.CreateSequoiaEntity<IAccountAddress>(), provider.CreateSequoiaEntity<IAccountAddress>() };
            var job = provider.CreateSequoiaEntity<IJobHeader>(Guid.NewGuid());
            job.JobTypeId = Guid.NewGuid();
            // The job points at the consignor by id; JobAndCrm returns that same account for any
            // GetAccount call.
            job.ConsignorAccountId = consignor.Id;
            var services = Proxies.CreateInterfaceProxyWithoutTarget<IServiceClientFactory>(new JobAndCrm(job, consignor));

            // Create works from an identifier of the job and fetches the job and consignor through
            // the service client factory.
            var note = new JobHeaderCollectionNoteDefaulter(services, provider, Unused<ISequoiaEntityLookupService>())
                .Create(provider.MakeEntityIdentifier<IJobHeader>(job.Id));

            // The note holds the very account instance returned by JobAndCrm.
            Assert.Same(consignor, note.Consignor);
            Assert.Equal("ACME FREIGHT", note.CollectFromName);
            // The collect-from street stays null because no address was chosen, while the name
            // still comes from the account.
            Assert.Null(note.CollectFromStreet1);
        }
    }
}
