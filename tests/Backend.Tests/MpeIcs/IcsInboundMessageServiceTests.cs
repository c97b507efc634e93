/*
 * Checks that the import-control inbound service hands a request-success message to the success
 * handler registered under its message action. The success factory type and the named handler are
 * both registered in the container passed to the service, and the handler records the payload it
 * receives.
 */
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Mpe.Ics;
using CYRETIX.Sequoia.Mpe.Ics.Contracts;
using CYRETIX.Sequoia.Mpe.Ics.Factories;
using Microsoft.Practices.Unity;
using Xunit;

namespace Backend.Tests.MpeIcs
{
    public class IcsInboundMessageServiceTests
    {
        /// <summary>
        /// Keeps the last payload handled; a null value means the handler was never called.
        /// </summary>
        private class RecordingHandler : IHeliosRequestSuccessHandler
        {
            public HeliosMessagePayload Handled;

            public void HandleMessage(HeliosMessagePayload messagePayload)
            {
                Handled = messagePayload;
            }
        }

        // a request success that the Helios gateway answers with (RequestSuccess) reaches the handler of the request's action
        [Fact]
        public void ARequestSuccessGoesToTheHandlerOfItsMessageAction()
        {
            var container = new UnityContainer();
            container.RegisterType<IHeliosRequestSuccessFactory, HeliosRequestSuccessFactory>();
            var handler = new RecordingHandler();
            container.RegisterInstance<IHeliosRequestSuccessHandler>("SendImportControlSystemDeclaration", handler);
            var payload = new HeliosMessagePayload
            {
                CommunicationType = MessageCommunicationType.RequestSuccess,
                MessageType = HeliosMessageType.ImportControlSystem,
                MessageAction = "SendImportControlSystemDeclaration"
            };

            // Only the container is supplied and the other dependencies are null, so this routing
            // path needs nothing else.
            new IcsInboundMessageService(null, container, null, null).ProcessInboundMessage(payload);

            Assert.Same(payload, handler.Handled);
        }
    }
}
