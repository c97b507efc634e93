/*
 * Drives the event manager end to end on the single-connection path. A Unity container holds the
 * message factory, the mapper named after the event, a mailbox publisher named by a string key and
 * a recording logger. A MailboxSessionExtension is attached to a WCF InstanceContext, and both are
 * handed to the EventManager when it is created. A SubscriptionEvent published through the
 * aggregator is forwarded on a background thread. The test polls the logger and then checks that
 * the mailbox holds exactly one mail titled with the event and that the log holds exactly one
 * entry naming the recipient and the payload.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Threading;
using CYRETIX.Common;
using CYRETIX.Sequoia.Api.Eventing;
using CYRETIX.Sequoia.Api.Publication;
using CYRETIX.Sequoia.Api.Services;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using CYRETIX.Sequoia.Service.Common.Session.Mailbox;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Xunit;

namespace Backend.Tests.Api
{
    public class PublishedEventAuditTests
    {
        /// <summary>Records the events the event manager audits.</summary>
        public class RecordingPublishedEventLogger : IPublishedEventLogger
        {
            /// <summary>
            /// Static because the container builds its own logger instance, which the test never
            /// sees, so entries go to this shared list that the test can read.
            /// </summary>
            public static readonly List<string> Logged = new List<string>();

            public void LogEvent(string eventName, string eventPayload, string recipient, DateTime publishedTime)
            {
                // Locked because LogEvent runs on the event manager's background thread while the
                // test reads Count in its polling loop.
                lock (Logged)
                {
                    // Format is "eventName to recipient: payload", which the StartsWith and
                    // Contains assertions below depend on.
                    Logged.Add(eventName + " to " + recipient + ": " + eventPayload);
                }
            }
        }

        [Fact]
        public void AnEventForwardedToTheSingleChannelMailboxIsAuditedForItsUser()
        {
            // the SOAP service's session as SequoiaApiSoapService builds it, with the host's registrations
            var container = new UnityContainer();
            container.RegisterType<IApiMessageFactory, ApiMessageFactory>();
            // Registered under the same name as the EventOperation published below.
            container.RegisterType<IXmlPublicationServiceEventToApiEventMapper, DeclarationDepartureNotificationEventMapper>("declarationDeparture");
            var api = typeof(ApiMessageFactory).Assembly;
            // The publisher interface and implementation are looked up by their full names in the
            // assembly that holds ApiMessageFactory, and the implementation is registered under
            // the key as it stands.
            container.RegisterType(api.GetType("CYRETIX.Sequoia.Api.Services.IApiMessagePublisher"), api.GetType("CYRETIX.Sequoia.Api.Services.MailboxMessagePublisher"), "publisher://http//single");
            container.RegisterType<IPublishedEventLogger, RecordingPublishedEventLogger>();
            var mailbox = new MailboxSessionExtension();
            var instanceContext = new InstanceContext(new object());
            // The test later reads the mail from this same mailbox object, so it must be the
            // extension on the context given to the EventManager.
            instanceContext.Extensions.Add(mailbox);
            var eventAggregator = new EventAggregator();

            // The using block disposes the event manager only after the assertions, so its
            // subscription is live while the test waits.
            using (new EventManager(eventAggregator, instanceContext, container, "API-soap", ApiConnectionMode.Single))
            {
                var payload = new DeclarationDepartureNotificationEventPayload { DeclarationType = "EFD", DeclarationUcr = "GB123-UCR" };
                // The payload reaches the manager as serialized XML, and the same text is what the
                // logger records.
                eventAggregator.GetEvent<SubscriptionEvent>().Publish(new MessageReceivedEventArgs(new PublicationMessage { EventOperation = "declarationDeparture", Content = Utilities.SerializeObjectToXml(payload) }));

                // the event manager forwards on a background thread
                for (var wait = 0; wait < 600 && RecordingPublishedEventLogger.Logged.Count == 0; wait++) Thread.Sleep(50);

                // Assert.Single fails unless exactly one mail was delivered.
                Assert.Equal("declarationDeparture", Assert.Single(mailbox.RetrieveMail()).Title);
                var logged = Assert.Single(RecordingPublishedEventLogger.Logged);
                Assert.StartsWith("declarationDeparture to API-soap: ", logged);
                Assert.Contains("GB123-UCR", logged);
            }
        }
    }
}
