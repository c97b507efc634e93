/*
 * In an application domain configured with the service monitor's exe.config, checks which endpoint
 * address the licence update client gets from the service client factory of the monitor's named
 * container. The probe resolves the factory, reads the client's private endpoint name by
 * reflection and finds that name's address in the config file. The test compares it with the
 * expected address and unloads the domain afterwards.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.LicenceUpdateService;
using CYRETIX.Sequoia.Service.Contracts.LicenceUpdateService.ServiceContracts;
using Microsoft.Practices.Unity;
using Xunit;

namespace Backend.Tests.ServiceMonitorHost
{
    /// <summary>
    /// Shares its xUnit collection with the other application-domain tests, so they never run in
    /// parallel with each other.
    /// </summary>
    [Collection("Application domains")]
    public class ServiceClientRegistrationTests
    {
        /// <summary>Runs in an application domain whose configuration file is the service monitor's own exe.config.</summary>
        public class Probe : MarshalByRefObject
        {
            public string LicenceUpdateAddress()
            {
                // The factory is resolved from the named container, so the client is built from
                // the registration that container holds.
                var factory = new UnityContainerFactory().GetContainer("OneContainerToRuleThemAll").Resolve<IServiceClientFactory>();
                var client = factory.GetServiceClient<ILicenceUpdateServiceClient>();
                // Mono's WCF reads only the entry program's config: the client's endpoint is looked up in this domain's config file
                var name = (string)typeof(ServiceClient<ILicenceUpdateService>).GetField("m_EndpointName", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(client);
                // Single throws when no endpoint, or more than one, has that name, and the
                // exception fails the test.
                return (string)XDocument.Load(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile).Descendants("client").Elements("endpoint")
                    .Single(e => (string)e.Attribute("name") == name).Attribute("address");
            }
        }

        [Fact]
        public void TheFactoryHandsOutTheLicenceUpdateClientOnTheEndpointItsConstructorRegistrationNames()
        {
            var domain = AppDomain.CreateDomain("service-monitor", null, new AppDomainSetup
            {
                ApplicationBase = AppDomain.CurrentDomain.BaseDirectory,
                ConfigurationFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CYRETIX.Sequoia.ServiceMonitor.exe.config")
            });
            try
            {
                // Probe derives from MarshalByRefObject, so this is a proxy and
                // LicenceUpdateAddress runs inside the new domain with its config.
                var probe = (Probe)domain.CreateInstanceAndUnwrap(typeof(Probe).Assembly.FullName, typeof(Probe).FullName);
                Assert.Equal("net.tcp://localhost:8731/Sequoia/LicenceUpdateService", probe.LicenceUpdateAddress());
            }
            finally
            {
                // Unloaded in finally, so the domain is released even when the assert fails.
                AppDomain.Unload(domain);
            }
        }
    }
}
