/*
 * Tests how the gateway-facing services turn messages into user toasts and route transit messages.
 * A shared helper builds a service-client factory proxy whose user service returns a single user
 * from GetAllUsers and records every call. The toast tests then read the toasts passed to
 * ProcessNotification and check that each was addressed to that user. The transit test instead
 * registers named handler proxies in a Unity container and checks that the one named after the
 * message action receives the message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Castle.DynamicProxy;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Impl.Factories;
using CYRETIX.Sequoia.Mpe.Helios;
using CYRETIX.Sequoia.Mpe.Helios.ToastNotification;
using CYRETIX.Sequoia.Mpe.Ncts;
using CYRETIX.Sequoia.Mpe.Ncts.Factories;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.UserService;
using Microsoft.Practices.Unity;
using Xunit;

namespace Backend.Tests.MpeHelios
{
    public class HeliosToastAndNctsTests
    {
        /// <summary>
        /// One generator shared by all tests; Castle caches the proxy types it builds, so reusing
        /// it avoids building them again.
        /// </summary>
        private static readonly ProxyGenerator Proxies = new ProxyGenerator();

        /// <summary>Answers each call with the function given for its method name (else the type's default) and records it.</summary>
        private sealed class Calls : IInterceptor
        {
            /// <summary>
            /// Keyed by method name only, so overloads of a method share one answer.
            /// </summary>
            private readonly Dictionary<string, Func<object[], object>> m_Answers;
            public readonly List<(string Name, object[] Arguments)> Made = new List<(string, object[])>();

            public Calls(Dictionary<string, Func<object[], object>> answers) { m_Answers = answers; }

            public void Intercept(IInvocation invocation)
            {
                Made.Add((invocation.Method.Name, invocation.Arguments));
                var type = invocation.Method.ReturnType;
                // A method with no answer returns default(T) for value types (for example 0 or
                // false) and null otherwise. Void is excluded because Activator cannot create it,
                // and a null return for a value-type method would make the proxy throw.
                invocation.ReturnValue = m_Answers.TryGetValue(invocation.Method.Name, out var answer) ? answer(invocation.Arguments)
                    : type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null;
            }
        }

        /// <summary>
        /// Built over an empty container and shared by every test in the class.
        /// </summary>
        private static readonly DomainEntitiesProvider DomainEntities = new DomainEntitiesProvider(new UnityContainer());
        private static readonly Guid UserId = Guid.NewGuid();

        private static (IServiceClientFactory Factory, Calls UserService) ServiceClients()
        {
            // The user gets the fixed UserId so that SentToTheUser can check the recipient of each
            // toast.
            var user = DomainEntities.CreateSequoiaEntity<IUserInformation>();
            user.Id = UserId;
            var userService = new Calls(new Dictionary<string, Func<object[], object>> { ["GetAllUsers"] = _ => new List<IUserInformation> { user } });
            var userServiceClient = Proxies.CreateInterfaceProxyWithoutTarget<IUserServiceClient>(userService);
            // GetServiceClient returns the user client whatever it is asked for, so every client
            // taken from this factory is the recording user service.
            var factory = Proxies.CreateInterfaceProxyWithoutTarget<IServiceClientFactory>(new Calls(new Dictionary<string, Func<object[], object>> { ["GetServiceClient"] = _ => userServiceClient }));
            return (factory, userService);
        }

        private static IToastNotification SentToTheUser(Calls userService, int index)
        {
            // The index counts only ProcessNotification calls, in call order; ElementAt throws if
            // fewer were made.
            var sent = userService.Made.Where(c => c.Name == "ProcessNotification").ElementAt(index).Arguments;
            // Argument 1 must hold exactly one recipient, the user from GetAllUsers; argument 0 is
            // the toast itself.
            Assert.Equal(UserId, Assert.Single((IList<IEntityIdentifier>)sent[1]).Id);
            return (IToastNotification)sent[0];
        }

        [Fact]
        public void TheGatewaysWebsocketDroppingAndComingBackTellsEveryUserInOneConversation()
        {
            var (factory, userService) = ServiceClients();
            // A lookup service with no answers, so every call returns null or a default.
            var lookups = Proxies.CreateInterfaceProxyWithoutTarget<ISequoiaEntityLookupService>(new Calls(new Dictionary<string, Func<object[], object>>()));
            var handler = new ToastNotificationHandler(factory, DomainEntities, lookups);

            handler.ProcessConnectionStatusMessage(new HeliosMessagePayload { MessageAction = "WebsocketDisconnected" });
            // The action name is passed exactly as written; the assertions below expect it to
            // produce the connection-restored toast.
            handler.ProcessConnectionStatusMessage(new HeliosMessagePayload { MessageAction = "WebsocketRtorlelixed" });

            var disconnected = SentToTheUser(userService, 0);
            var reconnected = SentToTheUser(userService, 1);
            // Both toasts share the handler's ConversationId. The lost-connection toast is an
            // error the user cannot dismiss, and the restored one is an info toast that can be
            // dismissed.
            Assert.Equal((ToastIconType.Error, true, handler.ConversationId), (disconnected.IconType, disconnected.NotDismissable, disconnected.ConversationId));
            Assert.Equal((ToastIconType.Info, false, handler.ConversationId), (reconnected.IconType, reconnected.NotDismissable, reconnected.ConversationId));
            Assert.Contains("lost", disconnected.Message);
            Assert.Contains("restored", reconnected.Message);
        }

        [Fact]
        public void AConversationNotificationBecomesTheToastItCarries()
        {
            var (factory, userService) = ServiceClients();
            var conversation = Guid.NewGuid();

            // The notification arrives as JSON text, and its IconType is given as the number 4,
            // which the assertion expects to become ToastIconType.Success.
            new ToastNotificationProcessor(factory, DomainEntities).ProcessToastNotification(
                "{ \"ConversationId\": \"" + conversation + "\", \"Title\": \"Report\", \"Message\": \"Your report is ready\", \"IconType\": 4 }");

            var toast = SentToTheUser(userService, 0);
            Assert.Equal((conversation, "Report", "Your report is ready", ToastIconType.Success), (toast.ConversationId, toast.Title, toast.Message, toast.IconType));
        }

        [Fact]
        public void AnNctsMessageGoesToTheResponseHandlerOfItsAction()
        {
            var container = new UnityContainer();
            var declarationHandler = new Calls(new Dictionary<string, Func<object[], object>>());
            // Handlers are registered under message action names; the factory is expected to
            // resolve the one whose name equals the message's MessageAction.
            container.RegisterInstance("SendNctsDeclaration", Proxies.CreateInterfaceProxyWithoutTarget<IHeliosRequestResponseHandler>(declarationHandler));
            container.RegisterInstance("SendNctsArrival", Proxies.CreateInterfaceProxyWithoutTarget<IHeliosRequestResponseHandler>(new Calls(new Dictionary<string, Func<object[], object>>())));
            var message = new HeliosMessagePayload { MessageAction = "SendNctsDeclaration", CommunicationType = MessageCommunicationType.RequestSuccess };

            new NctsInboundMessageService(new HeliosRequestResponseFactory(container)).ProcessInboundMessage(message);

            // Single requires exactly one call on the declaration handler, with the message
            // instance itself as its first argument.
            Assert.Same(message, Assert.Single(declarationHandler.Made).Arguments[0]);
        }
    }
}
