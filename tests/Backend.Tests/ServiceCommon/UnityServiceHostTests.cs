/*
 * Hosts a greeting service through UnityServiceHost over net.tcp on a free local port and calls
 * it. The host builds service instances from a Unity container, which supplies the IGreeting
 * dependency. The service class takes a persistence manager extension per session. The first test
 * greets through a ServiceClient subclass. The second opens two sessions from one channel factory,
 * logs on only in the first, and checks that each session's extension keeps its own principal.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Security.Principal;
using System.ServiceModel;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Impl.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Impl.Factories;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Service.Common.Session.FensaFen;
using CYRETIX.Sequoia.Service.Common.Unity;
using FensaFen.Persistence;
using Microsoft.Practices.Unity;
using Xunit;

namespace Backend.Tests.ServiceCommon
{
    [Collection("WCF service hosts")] // Mono's WCF shares its HTTP listener table between hosts without locking
    public class UnityServiceHostTests
    {
        /// <summary>
        /// SessionMode.Required needs a binding with sessions, which NetTcpBinding provides.
        /// Together with PerSession instancing, each client channel gets its own service instance.
        /// </summary>
        [ServiceContract(SessionMode = SessionMode.Required)]
        public interface IGreetingService
        {
            [OperationContract]
            string Greet(string name);

            [OperationContract]
            void Logon(string userName, string password);

            [OperationContract]
            string LoggedOnUser();
        }

        public interface IGreeting
        {
            string Text { get; }
        }

        public class Greeting : IGreeting
        {
            public string Text { get { return "Hello"; } }
        }

        // made by the host's container (its greeting injected); each session has a persistence manager session extension
        [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerSession), PersistenceManagerSessionInstance]
        public class GreetingService : IGreetingService
        {
            private readonly IGreeting m_Greeting;

            public GreetingService(IGreeting greeting)
            {
                m_Greeting = greeting;
            }

            public string Greet(string name)
            {
                return m_Greeting.Text + " " + name;
            }

            // as the API service's logon does: configure the session's extension with the factory's configuration
            public void Logon(string userName, string password)
            {
                // The extension sits on the current instance context, which per-session mode ties
                // to the caller's channel. Its configuration therefore stays with that one
                // session.
                var extension = OperationContext.Current.InstanceContext.Extensions.Find<IPersistenceManagerSessionExtension>();
                // Configuring the extension from the user name and password is what gives it a
                // principal. Before this call, LoggedOnUser reports nobody.
                extension.Configure(new PersistenceManagerSessionCreationFactory().GetSessionConfiguration(userName, password));
            }

            public string LoggedOnUser()
            {
                var extension = OperationContext.Current.InstanceContext.Extensions.Find<IPersistenceManagerSessionExtension>();
                // Reports only whether the session has a principal, not who it is.
                return extension.Principal == null ? "nobody" : "somebody";
            }
        }

        /// <summary>
        /// Stands in for the business object model's login manager (which reads the user from the database): FensaFen's
        /// stand-in logs in through the first login manager of the loaded assemblies.
        /// </summary>
        public class SessionLoginManager : IPersistenceLoginManager
        {
            /// <summary>
            /// Every login succeeds with a principal named ServiceSession and no roles, whatever
            /// credential is given.
            /// </summary>
            public IPrincipal Login(ILoginCredential pCredential, PersistenceManager pManager)
            {
                return new GenericPrincipal(new GenericIdentity("ServiceSession"), new string[0]);
            }
        }

        private class GreetingServiceClient : ServiceClient<IGreetingService>
        {
            /// <summary>
            /// Security is off on both client and host bindings, and the two must match for the
            /// channel to open.
            /// </summary>
            public GreetingServiceClient(string address)
                : base(new NetTcpBinding(SecurityMode.None), new EndpointAddress(address))
            {
            }

            public string Greet(string name)
            {
                // A fresh proxy is taken for the call and disposed when the answer has been read.
                using (var wrapper = GetDisposableProxy())
                {
                    return wrapper.Channel.Greet(name);
                }
            }
        }

        /// <summary>
        /// Binds port 0 so the OS picks a free port, then releases it for the host and builds the
        /// net.tcp address with the service path.
        /// </summary>
        private static string FreeAddress()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return "net.tcp://localhost:" + port + "/GreetingService";
        }

        private static UnityServiceHost OpenHost(IUnityContainer container, string address)
        {
            // The host is given the container and the service type rather than an instance, so
            // instances can be built with their dependencies injected.
            var host = new UnityServiceHost(container, typeof(GreetingService));
            host.AddServiceEndpoint(typeof(IGreetingService), new NetTcpBinding(SecurityMode.None), address);
            host.Open();
            return host;
        }

        private static IUnityContainer Container()
        {
            var container = new UnityContainer();
            // The domain entities provider gets its own empty container. The greeting
            // registrations go into the outer container.
            container.RegisterInstance<IDomainEntitiesProvider>(new DomainEntitiesProvider(new UnityContainer()));
            container.RegisterType<IGreeting, Greeting>();
            container.RegisterType<IGreetingService, GreetingService>();
            return container;
        }

        // (Mono's WCF does not call the host's ServiceAuthorizationManager, so the authorisation providers are not run here)
        [Fact]
        public void HostMakesTheServiceThroughItsContainer()
        {
            var address = FreeAddress();
            var host = OpenHost(Container(), address);
            try
            {
                var client = new GreetingServiceClient(address) { Credential = new SequoiaCredential { UserId = Guid.NewGuid() } };

                // Hello Ann shows that the injected Greeting's Text reached the instance the host
                // created.
                Assert.Equal("Hello Ann", client.Greet("Ann"));
            }
            finally
            {
                // Abort tears the host down at once, without waiting for open sessions to close.
                host.Abort();
            }
        }

        [Fact]
        public void EachSessionKeepsItsOwnLogon()
        {
            var address = FreeAddress();
            var host = new UnityServiceHost(Container(), typeof(GreetingService));
            // The endpoint is kept so a contract behavior can be added to it before Open.
            var endpoint = host.AddServiceEndpoint(typeof(IGreetingService), new NetTcpBinding(SecurityMode.None), address);
            // WCF on .NET adds the service class's contract behavior attributes to its contracts; Mono's does not
            endpoint.Contract.Behaviors.Add(new PersistenceManagerSessionInstanceAttribute());
            host.Open();
            // A plain ChannelFactory lets Logon and LoggedOnUser be called on two separate
            // channels directly.
            var factory = new ChannelFactory<IGreetingService>(new NetTcpBinding(SecurityMode.None), address);
            try
            {
                // Each channel is its own session, so each gets its own service instance and
                // extension.
                var first = factory.CreateChannel();
                var second = factory.CreateChannel();

                // Only the first session logs on.
                first.Logon("ann", "secret");

                Assert.Equal("somebody", first.LoggedOnUser());
                // The second session still has no principal, which shows that logon state is kept
                // per session.
                Assert.Equal("nobody", second.LoggedOnUser());
                ((IClientChannel)first).Close();
                ((IClientChannel)second).Close();
            }
            finally
            {
                // Both factory and host are aborted in finally, so they go down even when an
                // assertion has failed.
                factory.Abort();
                host.Abort();
            }
        }
    }
}
