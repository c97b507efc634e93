/*
 * Checks that the legacy orchestration client carries an entity, a process, a user and a client
 * name to the engine over WCF. The test hosts a single-instance engine on a free loopback port and
 * writes a temporary configuration file that names the client endpoint. The client runs inside a
 * second application domain that reads that file, and the test reaches it through a
 * MarshalByRefObject proxy. After the call returns, the request the engine stored is checked field
 * by field, and then the domain, the host and the file are cleaned up. A second test checks that a
 * call without a user is refused.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.Domain.Impl.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Impl.Events;
using CYRETIX.Sequoia.Legacy.Contracts.OrchestrationEngine;
using CYRETIX.Sequoia.Service.Contracts.OrchestrationEngineService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.OrchestrationEngineService.ServiceContracts;
using Xunit;

namespace Backend.Tests.LegacyContracts
{
    [Collection("WCF service hosts")] // Mono's WCF shares its HTTP listener table between hosts without locking
    public class OrchestrationServiceClientTests
    {
        /// <summary>
        /// Single instance mode lets ServiceHost take this ready-made object, so the test can read
        /// what WCF handed to it.
        /// </summary>
        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
        public class OrchestrationEngine : IOrchestrationEngineServiceEx
        {
            public InvokeServerProcessRequest Received;

            public void InvokeServerProcess(InvokeServerProcessRequest request) => Received = request;
        }

        // the client reads its endpoint by name from the configuration file of its application domain
        public class ClientDomain : MarshalByRefObject
        {
            /// <summary>
            /// Runs inside the client domain; only the two Guids cross the domain boundary.
            /// </summary>
            public void InvokeServerProcess(Guid entityId, Guid userId)
            {
                // Mono finds a contract named in configuration by Type.GetType, else by scanning every loaded assembly (some need WPF)
                AppDomain.CurrentDomain.TypeResolve += (sender, args) => args.Name == typeof(IOrchestrationEngineServiceEx).FullName ? typeof(IOrchestrationEngineServiceEx).Assembly : null;
                // The endpoint name must match the one written into the temporary configuration
                // file.
                var client = new OrchestrationServiceClient("SequoiaOrchestrationEngineEndpoint") { Credential = new SequoiaCredential { UserId = userId } };
                client.InvokeServerProcess(new EntityIdentifier { Id = entityId, EntityType = "Job" }, "process://Job.Archive", "client-1");
            }
        }

        [Fact]
        public void InvokeServerProcessSendsTheEntityProcessAndUserToTheEngine()
        {
            // Binding to port 0 makes the system pick a free port; the listener is stopped
            // straight away so the service host can take that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var address = "http://localhost:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/OrchestrationEngine";
            listener.Stop();
            var config = Path.GetTempFileName();
            File.WriteAllText(config, "<configuration><system.serviceModel><client><endpoint name=\"SequoiaOrchestrationEngineEndpoint\" address=\"" + address
                + "\" binding=\"basicHttpBinding\" contract=\"" + typeof(IOrchestrationEngineServiceEx).FullName + "\" /></client></system.serviceModel></configuration>");

            var engine = new OrchestrationEngine();
            var host = new ServiceHost(engine);
            host.AddServiceEndpoint(typeof(IOrchestrationEngineServiceEx), new BasicHttpBinding(), address);
            host.Open();
            // Shares the test domain's application base, so the test assembly loads there, but
            // reads the temporary configuration file.
            var domain = AppDomain.CreateDomain("orchestration-client", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config });
            try
            {
                // Returns a proxy to an object living in the other domain, so the call below runs
                // there.
                var client = (ClientDomain)domain.CreateInstanceAndUnwrap(typeof(ClientDomain).Assembly.FullName, typeof(ClientDomain).FullName);
                Guid entityId = Guid.NewGuid(), userId = Guid.NewGuid();
                client.InvokeServerProcess(entityId, userId);

                Assert.Equal(entityId, engine.Received.EntityIdentifier.EntityId);
                Assert.Equal("Job", engine.Received.EntityIdentifier.EntityType);
                Assert.Equal("process://Job.Archive", engine.Received.ProcesstoInvoke);
                Assert.Equal(userId, engine.Received.UserId);
                Assert.Equal("client-1", engine.Received.Client);
            }
            finally
            {
                // The client domain is unloaded first, then the host is closed and the file
                // removed, even when an assertion fails.
                AppDomain.Unload(domain);
                host.Close();
                File.Delete(config);
            }
        }

        [Fact]
        public void InvokeServerProcessWithoutAUserIsRefusedBeforeAnyCall()
        {
            // No credential and no entity are given and no host is open here, so the exception can
            // only come from the client itself.
            var client = new OrchestrationServiceClient("SequoiaOrchestrationEngineEndpoint");
            Assert.Throws<InvalidPropertyValueException>(() => client.InvokeServerProcess(null, "process://Job.Archive", "client-1"));
        }
    }
}
