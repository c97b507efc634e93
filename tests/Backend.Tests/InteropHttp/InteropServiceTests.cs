/*
 * Tests the HTTP interop host using fakes written in the file. They are a JSON serializer on
 * Newtonsoft.Json, a RealProxy that stands in for the user service client, and a recorder that
 * keeps what the subscription service is given. One test expects the HTTP server to be refused
 * without a ServiceStack licence. Another drives the job interop service's open-job request
 * through its user lookup: no identifier, an unknown one, then a known one. The last checks that
 * HttpServerHostingContext completes only the invocation waiting on the matching correlation id,
 * and unsubscribes on clean-up.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using CYRETIX.Common.ServiceStack;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Impl.Entities.User;
using CYRETIX.Sequoia.Interop.Http;
using CYRETIX.Sequoia.Interop.Http.JobService;
using CYRETIX.Sequoia.Interop.Http.JobService.DataContracts;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.ClientSubscriptionService;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using CYRETIX.Sequoia.Server.Client.UserService;
using CYRETIX.Sequoia.Service.Contracts.Interop.Dto;
using Microsoft.Practices.Unity;
using Newtonsoft.Json;
using Xunit;

namespace Backend.Tests.InteropHttp
{
    public class InteropServiceTests
    {
        // the product's JSON serializer (ServiceStack.Text) is refused without a ServiceStack licence
        private class NewtonsoftJsonSerializer : IJsonSerializer
        {
            public string JsonSerialize(object obj) => JsonConvert.SerializeObject(obj);

            public T JsonDeserialize<T>(string json) => JsonConvert.DeserializeObject<T>(json);
        }

        // a user service client that answers GetAllUsers with the given users
        private class UserServiceClientFactory : RealProxy, IServiceClientFactory
        {
            /// <summary>
            /// Returned unchanged for every GetAllUsers call, so all clients from this factory see
            /// the same list.
            /// </summary>
            private readonly IList<IUserInformation> m_Users;

            /// <summary>
            /// The base type sets which interface the transparent proxy presents: the user service
            /// client.
            /// </summary>
            public UserServiceClientFactory(IList<IUserInformation> users) : base(typeof(IUserServiceClient))
            {
                m_Users = users;
            }

            public TServiceClient GetServiceClient<TServiceClient>(params object[] constructorOverrides) where TServiceClient : IServiceClient
                => (TServiceClient)GetTransparentProxy();

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                // GetAllUsers gets the list, and any other method gets null; there are no out
                // arguments, hence null and zero.
                return new ReturnMessage(call.MethodName == "GetAllUsers" ? m_Users : null, null, 0, call.LogicalCallContext, call);
            }
        }

        private class SubscriptionServiceRecorder : ISubscriptionService
        {
            /// <summary>
            /// Kept public so the test can read the event name subscribed to, and raise the
            /// callback as if a message had arrived.
            /// </summary>
            public SubscriptionServiceToken Token;
            public EventHandler<MessageReceivedEventArgs> Callback;

            public string SubscriberId => "interop";

            public void Subscribe(SubscriptionServiceToken subscriptionToken, EventHandler<MessageReceivedEventArgs> callback)
            {
                Token = subscriptionToken;
                Callback = callback;
            }

            /// <summary>
            /// Clearing the callback is how the test sees that the context unsubscribed.
            /// </summary>
            public void Unsubscribe(SubscriptionServiceToken subscriptionToken) => Callback = null;

            public void HostClosed()
            {
            }

            public void Dispose()
            {
            }

#pragma warning disable 67
            /// <summary>
            /// Neither event is ever raised, which is why warning 67 (event never used) is switched
            /// off around them.
            /// </summary>
            public event Action ServiceConnected;

            public event Action ServiceDisconnected;
#pragma warning restore 67
        }

        [Fact]
        public void HttpServerIsRefusedWithoutAServiceStackLicence()
        {
            // ThrowsAny accepts a wrapping exception, and GetBaseException unwraps to the
            // innermost one, which must be ServiceStack's licence exception.
            var exception = Assert.ThrowsAny<Exception>(() => new HttpServer(new UnityContainer(), null));
            Assert.IsType<global::ServiceStack.LicenseException>(exception.GetBaseException());
        }

        [Fact]
        public void OpenJobFindsTheUserByEmailSidOrExternalIdBeforePublishing()
        {
            // The user can be matched by email, Windows SID or external id.
            var users = new List<IUserInformation> { new UserInformation { Id = Guid.NewGuid(), Email = "anna@example.com", WindowsSid = "S-1-5-21-7", ExternalId = "A1" } };
            // The fake factory makes every user lookup in the context read the list above.
            var context = new HttpServerHostingContext(new UserServiceClientFactory(users), new UnityContainer(), new NewtonsoftJsonSerializer());
            var service = new JobInteropService(context, new NewtonsoftJsonSerializer(), new CYRETIX.Common.Threading.ThreadingFactory());

            // An empty request fails at the first check, before any lookup.
            Assert.Equal("User identifier was not specified.", service.Any(new OpenJobByExternalReferenceRequest()).ErrorMessage);
            // An unknown email is echoed in brackets. The known address in the third request
            // differs in case and still passes the lookup, so email matching ignores case.
            Assert.Equal("User can not be found from passed in user identifier [bob@example.com]",
                service.Any(new OpenJobByExternalReferenceRequest { UserIdentity = "bob@example.com" }).ErrorMessage);
            // a known user gets as far as the publication service, which is not running here
            Assert.StartsWith("Unexpected exception while Publishing Message",
                service.Any(new OpenJobByExternalReferenceRequest { UserIdentity = "ANNA@example.com", ExternalReference = "J1", ExternalReferenceType = "Job" }).ErrorMessage);
        }

        [Fact]
        public void ClientResponseCompletesOnlyTheInvocationWithItsCorrelationId()
        {
            var subscriptions = new SubscriptionServiceRecorder();
            var container = new UnityContainer();
            // Registered so that Initialise resolves the recorder from the container and
            // subscribes through it.
            container.RegisterInstance<ISubscriptionService>(subscriptions);
            var context = new HttpServerHostingContext(null, container, new NewtonsoftJsonSerializer());
            // Initialise must run before messages can arrive; the assertion below shows it
            // subscribed to the response event.
            context.Initialise();
            Assert.Equal("interopResponseEvent", subscriptions.Token.EventName);

            // The context wraps the payload in an InteropDto and gives it the correlation id used
            // below.
            var dto = context.MakeInteropDto(new { DeclarationUcr = "1GB123" });
            InteropDto completed = null;
            // The synchronizer is registered before any response arrives, so a matching response
            // has something to complete.
            context.GetNewInvocationSynchronizer(dto.CorrelationId).Completed += x => completed = x;

            // Builds a message the way one arrives from the subscription: the InteropDto
            // serialized to JSON as the content.
            Func<InteropDto, MessageReceivedEventArgs> message = x => new MessageReceivedEventArgs(new PublicationMessage { Content = JsonConvert.SerializeObject(x) });
            // A response with a fresh correlation id must leave the waiting invocation untouched.
            subscriptions.Callback(this, message(new InteropDto { CorrelationId = Guid.NewGuid(), Payload = "other" }));
            Assert.Null(completed);
            // The matching id completes it, carrying the response's payload rather than the
            // request's.
            subscriptions.Callback(this, message(new InteropDto { CorrelationId = dto.CorrelationId, Payload = "answer" }));
            Assert.Equal("answer", completed.Payload);

            // CleanUp must unsubscribe, which the recorder shows by dropping the callback.
            context.CleanUp();
            Assert.Null(subscriptions.Callback);
        }
    }
}
