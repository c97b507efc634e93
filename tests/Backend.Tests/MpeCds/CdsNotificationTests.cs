/*
 * Exercises four parts of customs-declaration message processing. These are the factory that picks
 * a toast creator by declaration status id, the cache that flags a message id already seen, the
 * XML round trip of the gateway payload's metadata, and the handler for a failed document-upload
 * request. The last test replaces the service clients with Castle DynamicProxy interface proxies.
 * Their interceptor records every call, so the test can check what the handler asked the
 * declaration service to do without any service running.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Impl.Factories;
using CYRETIX.Sequoia.Mpe.Cds.DuplicateMessageDetection;
using CYRETIX.Sequoia.Mpe.Cds.MessageHandlers;
using CYRETIX.Sequoia.Mpe.Cds.MessageHandlers.MessageNotification;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;
using Castle.DynamicProxy;
using Microsoft.Practices.Unity;
using Xunit;

namespace Backend.Tests.MpeCds
{
    public class CdsNotificationTests
    {
        [Fact]
        public void ADeclarationStatusThatNeedsTheUserGetsItsToastAndOtherStatusesNone()
        {
            // the notification processors ask the factory for the creator of the declaration's new status and send its toast to the user
            var container = new UnityContainer();
            // Registered before the factory is built, so anything the factory resolves from this
            // container that needs an IDomainEntitiesProvider receives this instance.
            container.RegisterInstance<IDomainEntitiesProvider>(new DomainEntitiesProvider(container));
            var factory = new ToastNotificationCreatorFactory(container);
            var declaration = new CdsDeclaration { Id = Guid.NewGuid(), LocalReferenceNumber = "LRN-0042" };

            // Each status id selects its own creator, and both ids here are ones the test expects
            // a creator for. The last assertion shows that an unknown id gives null rather than an
            // exception.
            var defraCheck = factory.GetProcessor(Guid.Parse("505512E3-A7C1-4110-AACF-7B9B4B2D296F")).CreateToastNotification(declaration);
            var paymentIssue = factory.GetProcessor(Guid.Parse("11000F68-929C-4E1F-884A-B8FB4E86F873")).CreateToastNotification(declaration);

            Assert.Equal("CDS declaration LRN-0042 has been selected for a veterinary (DEFRA) check.", defraCheck.Message);
            Assert.Equal(ToastIconType.Warning, defraCheck.IconType);
            Assert.Equal(declaration.Id, defraCheck.ConversationId);
            Assert.Equal("toast://Cds/OpenDeclaration?EntityId=" + declaration.Id, defraCheck.ProcessUri);
            Assert.Equal(ToastIconType.Error, paymentIssue.IconType);
            Assert.Contains("LRN-0042", paymentIssue.Message);
            Assert.Null(factory.GetProcessor(Guid.NewGuid()));
        }

        [Fact]
        public void AMessageSeenAgainWithinAMinuteIsADuplicate()
        {
            // Helios may announce an unread message twice; the inbound service fetches it only once
            var cache = new RecentlyProcessedMessagesCache();
            var messageId = Guid.NewGuid();

            // The first sight of an id stores it and returns false, meaning not a duplicate. The
            // same id again returns true. A different id is not affected by the first.
            Assert.False(cache.CheckCacheForRecentlyProcessedMessageAndStore(messageId));
            Assert.True(cache.CheckCacheForRecentlyProcessedMessageAndStore(messageId));
            Assert.False(cache.CheckCacheForRecentlyProcessedMessageAndStore(Guid.NewGuid()));
        }

        [Fact]
        public void MetaDataTravelsThroughTheHeliosQueueFormatter()
        {
            // the MPE posts its requests to the Helios gateway queue, whose formatter writes them as XML; the gateway reads the LRN and
            // request key back from the metadata
            var payload = new HeliosMessagePayload { MessageType = HeliosMessageType.Cds, CommunicationType = MessageCommunicationType.Notification, MessageAction = "GetFinalSupplementaryDeclarationReport" };
            payload.AddMetaDataValue("LocalReferenceNumber", "LRN-1");
            payload.AddMetaDataValue("RequestKey", "GetFsdReport");
            // Adding a key a second time replaces its value instead of adding an entry, so the
            // read-back holds LRN-2 and the count stays 2.
            payload.AddMetaDataValue("LocalReferenceNumber", "LRN-2");

            var serializer = new XmlSerializer(typeof(HeliosMessagePayload)); // what the queue's XmlMessageFormatter uses
            var body = new StringWriter();
            serializer.Serialize(body, payload);
            // Deserialising with the same serializer shows the metadata survives the
            // public-property round trip that the queue body goes through.
            var read = (HeliosMessagePayload)serializer.Deserialize(new StringReader(body.ToString()));

            Assert.Equal("LRN-2", read.GetMetaDataValue("LocalReferenceNumber"));
            Assert.Equal("GetFsdReport", read.GetMetaDataValue("RequestKey"));
            Assert.Equal(2, read.MetaData.Count);
            // A key that was never added reads back as null rather than throwing.
            Assert.Null(read.GetMetaDataValue("UserIds"));
            Assert.Equal(MessageCommunicationType.Notification, read.CommunicationType);
        }

        /// <summary>
        /// Interceptor for the proxies in this class. It records each invocation and returns
        /// whatever the optional answer function gives, or null when no function was given, so the
        /// methods it stands behind should return references or void.
        /// </summary>
        private sealed class Calls : IInterceptor
        {
            private readonly Func<IInvocation, object> m_Answer;
            public readonly List<IInvocation> Made = new List<IInvocation>();

            public Calls(Func<IInvocation, object> answer = null) { m_Answer = answer; }

            public void Intercept(IInvocation invocation)
            {
                // Recorded before answering, so Made keeps the calls in the order they were made.
                Made.Add(invocation);
                invocation.ReturnValue = m_Answer?.Invoke(invocation);
            }
        }

        [Fact]
        public void AnUploadThatHeliosCouldNotPassOnIsMarkedFailed()
        {
            // Helios answers the request to upload a document with an error: the document's upload did not go through
            var proxies = new ProxyGenerator();
            var cdsService = new Calls();
            // A proxy without a target sends every call on the client only to the interceptor,
            // which records it and returns null.
            var cdsServiceClient = proxies.CreateInterfaceProxyWithoutTarget<ICdsDeclarationServiceClient>(cdsService);
            // The factory proxy returns the recording client for any method whose return type is
            // ICdsDeclarationServiceClient, and null for anything else.
            var factory = proxies.CreateInterfaceProxyWithoutTarget<IServiceClientFactory>(new Calls(call => call.Method.ReturnType == typeof(ICdsDeclarationServiceClient) ? cdsServiceClient : null));
            var payload = new HeliosMessagePayload { MessageType = HeliosMessageType.Cds, MessageAction = "UploadDocument" };
            payload.AddMetaDataValue("LocalReferenceNumber", "LRN-7");
            payload.AddMetaDataValue("OriginalFileName", "invoice.pdf");

            // The handler is given only the factory, with nulls and a bare container for the rest,
            // so the failure path here needs just the declaration service client.
            new UploadDocumentRequestErrorHandler(factory, null, null, new UnityContainer()).HandleMessage(payload);

            // Single also asserts that UpdateDocumentUploadStatus was called exactly once.
            var update = cdsService.Made.Single(c => c.Method.Name == "UpdateDocumentUploadStatus").Arguments;
            // Only the first three arguments are compared: the LRN and file name taken from the
            // payload metadata, then the Failed status.
            Assert.Equal(new object[] { "LRN-7", "invoice.pdf", CdsDocumentUploadStatusEnum.Failed }, update.Take(3));
        }
    }
}
