/*
 * Tests IntermediaryMessageProcessor.Process. Raw request XML is parsed into an ApiRequestMessage
 * and passed to the ISequoiaApiServiceClient from the container. The processor then returns XML
 * holding the request's CorrelationId and a Payload that is itself the XML the response mapper
 * produced. A request without an Action throws RequestMessageParseException before the client is
 * ever called.
 */
using System.Xml.Linq;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Request;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using CYRETIX.Sequoia.Api.Contracts.ServiceContracts;
using CYRETIX.Sequoia.Api.IntermediaryService;
using CYRETIX.Sequoia.Api.IntermediaryService.Contracts;
using CYRETIX.Sequoia.Api.IntermediaryService.Mapping;
using CYRETIX.Sequoia.Api.IntermediaryService.Mapping.Domain;
using CYRETIX.Sequoia.Api.IntermediaryService.ServiceClient;
using Microsoft.Practices.Unity;
using Xunit;

namespace Backend.Tests.ApiIntermediaryServiceHost
{
    [Collection("WCF service hosts")] // Mono's WCF shares its HTTP listener table between hosts without locking
    public class IntermediaryMessageProcessorTests
    {
        // stands in for the Api Service connection: records the parsed request and answers with a response
        private sealed class ApiClient : ISequoiaApiServiceClient
        {
            /// <summary>
            /// Holds the last request received; it stays null until InvokeMethod runs, which the
            /// refusal test relies on.
            /// </summary>
            public ApiRequestMessage Request;
            public IDuplexServiceClient<ISequoiaApiDualChannelService> DuplexServiceClient => null;
            public SequoiaLogonResponse Logon(SequoiaLogonRequest logonRequest) => null;
            public string GetMetaData(string name) => null;

            public object InvokeMethod(ApiRequestMessage apiRequestMessage)
            {
                Request = apiRequestMessage;
                return new SequoiaApiResponse { ReturnValue = "DEC-42" };
            }
        }

        private static IApiIntermediaryMessageProcessor CreateProcessor(ApiClient client)
        {
            var container = new UnityContainer();
            container.RegisterType<IApiRequestMessageFactory, ApiRequestMessageFactory>();
            // The mapper is registered under the full type name of SequoiaApiResponse, the type
            // the fake client returns, and the response below shows that it was applied.
            container.RegisterType<IResponseMapper, SequoiaApiResponseToXmlMapper>(typeof(SequoiaApiResponse).ToString());
            container.RegisterInstance<ISequoiaApiServiceClient>(client);
            return new IntermediaryMessageProcessor(container);
        }

        [Fact]
        public void RequestIsPassedToTheApiAndItsResponseWrappedUnderTheCorrelationId()
        {
            var client = new ApiClient();

            // The request uses a PayLoad element while the response uses Payload; the payload's
            // surrounding spaces are trimmed to "DEC-42" on the way to Content.
            var response = XDocument.Parse(CreateProcessor(client).Process(
                "<ApiRequestMessage><Action>GetGbDeclaration</Action><CorrelationId>C-1</CorrelationId><PayLoad> DEC-42 </PayLoad><TransactionId>T-7</TransactionId></ApiRequestMessage>"));

            Assert.Equal("GetGbDeclaration", client.Request.Action);
            Assert.Equal("DEC-42", client.Request.Content);
            Assert.Equal("T-7", client.Request.TransactionId);
            // With no impersonation element in the request, the context id is the empty string,
            // not null.
            Assert.Equal(string.Empty, client.Request.ImpersonationContextId);
            Assert.Equal("C-1", response.Root.Element("CorrelationId").Value);
            // The Payload text is itself an XML document whose root has a ReturnValue element.
            Assert.Equal("DEC-42", XDocument.Parse(response.Root.Element("Payload").Value).Root.Element("ReturnValue").Value);
        }

        [Fact]
        public void RequestWithoutActionIsRefused()
        {
            var client = new ApiClient();

            Assert.Throws<RequestMessageParseException>(() => CreateProcessor(client).Process(
                "<ApiRequestMessage><CorrelationId>C-1</CorrelationId><PayLoad>DEC-42</PayLoad></ApiRequestMessage>"));
            // Parsing fails before the client is reached, so no request was recorded.
            Assert.Null(client.Request);
        }
    }
}
