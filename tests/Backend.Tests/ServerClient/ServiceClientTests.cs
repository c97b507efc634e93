/*
 * Hosts a WCF echo service in-process over BasicHttpBinding and calls it through a ServiceClient
 * subclass, to check that the client's credential travels as a message header. The service finds
 * that header, parses it as XML and answers with the text joined to its UserId. The client takes a
 * disposable proxy per call. Two calls in a row confirm that the header goes with each call, not
 * only the first.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Xml.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Impl.Entities.Identity;
using CYRETIX.Sequoia.Server.Client;
using Xunit;

namespace Backend.Tests.ServerClient
{
    [Collection("WCF service hosts")] // Mono's WCF shares its HTTP listener table between hosts without locking
    public class ServiceClientTests
    {
        [ServiceContract]
        public interface IEchoService
        {
            [OperationContract]
            string Echo(string text);
        }

        // answers with the text and the user id of the credential header the client sent
        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
        public class EchoService : IEchoService
        {
            public string Echo(string text)
            {
                var headers = OperationContext.Current.IncomingMessageHeaders;
                // The header is looked up by ICredential's full type name and namespace, with
                // actor Anyone. The index found is handed to GetHeader, whose string body is XML
                // with a UserId element under its root.
                var index = headers.FindHeader(typeof(ICredential).FullName, typeof(ICredential).Namespace, "Anyone");
                var credential = XDocument.Parse(headers.GetHeader<string>(index));
                // For text hello and user id G, the answer is hello/G.
                return text + "/" + credential.Root.Element("UserId").Value;
            }
        }

        private class EchoServiceClient : ServiceClient<IEchoService>
        {
            public EchoServiceClient(string address)
                : base(new BasicHttpBinding(), new EndpointAddress(address))
            {
            }

            public string Echo(string text)
            {
                // The wrapper is disposed at the end of the using block, after the channel's
                // answer has been read.
                using (ServiceClientWrapper<IEchoService> wrapper = GetDisposableProxy())
                {
                    return wrapper.Channel.Echo(text);
                }
            }
        }

        [Fact]
        public void CallReachesTheServiceWithTheCredentialAndReturnsItsAnswer()
        {
            // Binding to port 0 lets the OS choose a free port. The listener is stopped again so
            // the service host can take that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var address = "http://localhost:" + port + "/EchoService";

            // Passing a ready instance to ServiceHost requires InstanceContextMode.Single, which
            // EchoService declares.
            var host = new ServiceHost(new EchoService());
            host.AddServiceEndpoint(typeof(IEchoService), new BasicHttpBinding(), address);
            host.Open();
            try
            {
                var userId = Guid.NewGuid();
                var client = new EchoServiceClient(address) { Credential = new SequoiaCredential { UserId = userId } };

                Assert.Equal("hello/" + userId, client.Echo("hello"));
                Assert.Equal("again/" + userId, client.Echo("again"));
            }
            finally
            {
                // Closing in finally frees the HTTP address even when an assertion fails.
                host.Close();
            }
        }
    }
}
