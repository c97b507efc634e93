using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Threading;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Request.Quanebex;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Response.Quanebex;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.ServiceContracts;
using CYRETIX.Sequoia.WcfProxy.ServiceProxies;
using Xunit;

namespace Backend.Tests.WcfProxy
{
    [Collection("WCF service hosts")] // Mono's WCF shares its HTTP listener table between hosts without locking
    public class QuanebexMessageProcessorProxyTests
    {
        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
        public class QuanebexMessageProcessor : IQuanebexMessageProcessingService
        {
            public readonly List<Guid> Updated = new List<Guid>();

            public void UpdateCentralInventory(UpdateCentralInventoryRequest request) { lock (Updated) Updated.Add(request.PrimaryKeyOfRecordToSend); }

            public void SendArrivalNotification(SendArrivalRequest request) { }

            public UpdateCentralInventoryResponseSync UpdateCentralInventorySync(UpdateCentralInventoryRequestSync request)
            {
                lock (Updated) Updated.Add(request.PrimaryKeyOfRecordToSend);
                return new UpdateCentralInventoryResponseSync();
            }
        }

        // the proxy reads the endpoint of the service behind it by name from the configuration file of its application domain
        public class ProxyDomain : MarshalByRefObject
        {
            public bool Update(Guid oneWay, Guid sync)
            {
                // Mono finds a contract named in configuration by Type.GetType, else by scanning every loaded assembly (some need WPF)
                AppDomain.CurrentDomain.TypeResolve += (sender, args) => args.Name == typeof(IQuanebexMessageProcessingService).FullName ? typeof(IQuanebexMessageProcessingService).Assembly : null;
                var proxy = new QuanebexMessageProcessorProxy();
                proxy.UpdateCentralInventory(new UpdateCentralInventoryRequest { PrimaryKeyOfRecordToSend = oneWay });
                return proxy.UpdateCentralInventorySync(new UpdateCentralInventoryRequestSync { PrimaryKeyOfRecordToSend = sync }) != null;
            }
        }

        [Fact]
        public void CentralInventoryUpdatesAreHandedOnToTheMessageProcessor()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var address = "http://localhost:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/QuanebexMessageProcessingService";
            listener.Stop();
            var config = Path.GetTempFileName();
            File.WriteAllText(config, "<configuration><system.serviceModel><client><endpoint name=\"QuanebexMessageProcessingService\" address=\"" + address
                + "\" binding=\"basicHttpBinding\" contract=\"" + typeof(IQuanebexMessageProcessingService).FullName + "\" /></client></system.serviceModel></configuration>");

            var processor = new QuanebexMessageProcessor();
            var host = new ServiceHost(processor);
            host.AddServiceEndpoint(typeof(IQuanebexMessageProcessingService), new BasicHttpBinding(), address);
            host.Open();
            var domain = AppDomain.CreateDomain("wcf-proxy", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config });
            try
            {
                var proxy = (ProxyDomain)domain.CreateInstanceAndUnwrap(typeof(ProxyDomain).Assembly.FullName, typeof(ProxyDomain).FullName);
                Guid oneWay = Guid.NewGuid(), sync = Guid.NewGuid();

                Assert.True(proxy.Update(oneWay, sync));
                for (var wait = 0; wait < 50 && processor.Updated.Count < 2; wait++) Thread.Sleep(100);
                lock (processor.Updated) Assert.Equal(new HashSet<Guid> { oneWay, sync }, new HashSet<Guid>(processor.Updated));
            }
            finally
            {
                AppDomain.Unload(domain);
                host.Close();
                File.Delete(config);
            }
        }
    }
}
