/*
 * Makes a real round trip with the message log client. A WCF service host on a free local port
 * answers GetMessageByMessageId by copying the request's message id into OriginalMessageId; its
 * other operations throw NotSupportedException. The client is built by a Unity container in a
 * separate application domain, whose configuration file names the endpoint, and calls the host
 * over basicHttpBinding. The domain, the host and the file are released in the finally block.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Impl.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Impl.Entities.MessageLog;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.Server.Client.MessageLogService;
using CYRETIX.Sequoia.Service.Contracts.MessageLogService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.MessageLogService.Dto;
using CYRETIX.Sequoia.Service.Contracts.MessageLogService.ServiceContracts;
using Microsoft.Practices.Unity;
using Xunit;

namespace Backend.Tests.ServerClient
{
    /// <summary>
    /// xUnit runs the tests of one collection one after another, so two hosts never open at once.
    /// </summary>
    [Collection("WCF service hosts")] // Mono's WCF shares its HTTP listener table between hosts without locking
    public class MessageLogServiceClientTests
    {
        /// <summary>
        /// A ServiceHost built from an object instance, as below, requires
        /// InstanceContextMode.Single.
        /// </summary>
        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
        public class MessageLogService : IMessageLogService
        {
            public GetMessageByMessageIdResponse GetMessageByMessageId(GetMessageByMessageIdRequest request)
            {
                // The Id is new on each call; only OriginalMessageId is checked.
                return new GetMessageByMessageIdResponse { MessageLog = new MessageLogDto { Id = Guid.NewGuid(), OriginalMessageId = request.MessageId } };
            }

            public CreateMessageLogResponse CreateMessageLog(CreateMessageLogRequest request) => throw new NotSupportedException();
            public UpdateMessageLogResponse UpdateMessageLog(UpdateMessageLogRequest request) => throw new NotSupportedException();
            public GetMessageResponse GetMessage(GetMessageRequest request) => throw new NotSupportedException();
            public GetMessagesForEntityResponse GetMessagesForEntity(GetMessagesForEntityRequest request) => throw new NotSupportedException();
            public GetMessageByOriginalMessageIdResponse GetMessageByOriginalMessageId(GetMessageByOriginalMessageIdRequest request) => throw new NotSupportedException();
        }

        // the client reads its endpoint by name from the configuration file of its application domain
        public class ClientDomain : MarshalByRefObject
        {
            public string OriginalMessageIdOf(string messageId)
            {
                // Mono finds a contract named in configuration by Type.GetType, else by scanning every loaded assembly (some need WPF)
                AppDomain.CurrentDomain.TypeResolve += (sender, args) => args.Name == typeof(IMessageLogService).FullName ? typeof(IMessageLogService).Assembly : null;
                var container = new UnityContainer();
                // The entities provider answers CreateSequoiaEntity with a new MessageLog entity.
                container.RegisterInstance(AnsweringProxy.For<IDomainEntitiesProvider>(new Dictionary<string, object> { { "CreateSequoiaEntity", new MessageLog() } }));
                // as the client's core module registers it: the endpoint name and the user's credential, the rest from the container
                container.RegisterType<IMessageLogServiceClient, MessageLogServiceClient>(new AutoResolvingConstructorInjectionFactory(new Dictionary<string, object>
                    { { "configurationEndPointName", "endPointMessageLogServiceNetTcp" }, { "credential", new SequoiaCredential { UserId = Guid.NewGuid() } } }));
                // The OriginalMessageId comes from the host, which copied it from the request, so
                // a match shows the call went through the service.
                return container.Resolve<IMessageLogServiceClient>().GetMessageByMessageId(messageId).OriginalMessageId;
            }
        }

        [Fact]
        public void ClientWithTheUsersCredentialReturnsTheMessageLogItLooksUp()
        {
            // Port 0 lets the system choose a free port; it is read, then released so that the
            // host can listen on it.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var address = "http://localhost:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/MessageLogService";
            listener.Stop();
            var config = Path.GetTempFileName();
            // The endpoint name is the configurationEndPointName given to the client. The contract
            // is the interface's full name, found through the TypeResolve handler in the client
            // domain.
            File.WriteAllText(config, "<configuration><system.serviceModel><client><endpoint name=\"endPointMessageLogServiceNetTcp\" address=\"" + address
                + "\" binding=\"basicHttpBinding\" contract=\"" + typeof(IMessageLogService).FullName + "\" /></client></system.serviceModel></configuration>");

            var host = new ServiceHost(new MessageLogService());
            host.AddServiceEndpoint(typeof(IMessageLogService), new BasicHttpBinding(), address);
            // The host is open before the client domain exists, so the client's first call finds
            // it listening.
            host.Open();
            // The new domain reads the temp file as its configuration, which is the only place the
            // client finds its endpoint.
            var domain = AppDomain.CreateDomain("message-log-client", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config });
            try
            {
                // ClientDomain derives from MarshalByRefObject, so its method runs inside the new
                // domain.
                var client = (ClientDomain)domain.CreateInstanceAndUnwrap(typeof(ClientDomain).Assembly.FullName, typeof(ClientDomain).FullName);

                Assert.Equal("MSG-1", client.OriginalMessageIdOf("MSG-1"));
            }
            finally
            {
                // The client domain is unloaded before the host closes, and the configuration file
                // is deleted last.
                AppDomain.Unload(domain);
                host.Close();
                File.Delete(config);
            }
        }
    }
}
