/*
 * Turns a message received from the publication service into a PublishedMessage by deserializing
 * its content and picking a mapper from the Unity container, where the mapper's registration name
 * is the event operation. GenerateMessage chooses the path from the type of the deserialized
 * value. Business object summaries are first loaded through a persistence controller opened on the
 * caller's WCF instance context, then mapped. Entity identifiers and other objects each go to
 * their own kind of mapper, and undeserializable XML strings go to the XML mapper. Failures on
 * every path are logged and give null instead of an exception.
 */
using System;
using System.Reflection;
using System.ServiceModel;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.CallBacks;
using CYRETIX.Sequoia.Api.Services;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using CYRETIX.Sequoia.Service.Common.Session.FensaFen;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Api.Publication
{
    public class ApiMessageFactory : IApiMessageFactory
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Used to resolve the persistence controller provider and the mappers, which are looked up
        /// by event-operation name.
        /// </summary>
        protected IUnityContainer InjectionContainer { get; set; }

        public ApiMessageFactory(IUnityContainer injectionContainer)
        {
            InjectionContainer = injectionContainer;
        }

        /// <summary>
        /// Returns null when no branch applies or the chosen path fails, so a publication can
        /// produce no message.
        /// </summary>
        public PublishedMessage GenerateMessage(MessageReceivedEventArgs e, InstanceContext instanceContext)
        {
            PublishedMessage publishedMessage = null;

            // Deserializing as object lets the type tests below pick the path; a failed
            // deserialization gives null rather than throwing.
            object deserializedPublicationMessage = DeserializeMessage<object>(e);

            // Tested before IEntityIdentifier, so a value matching both types takes the
            // business-object path.
            if (deserializedPublicationMessage is BusinessObjectSummary)
            {
                publishedMessage = GetPublishedMessageFromBusinessObjectSummary(e, instanceContext, (BusinessObjectSummary)deserializedPublicationMessage);
            }
            else if (deserializedPublicationMessage is IEntityIdentifier)
            {
                publishedMessage = GetPublishedMessageFromSequoiaEntity(e, (IEntityIdentifier)deserializedPublicationMessage);
            }
            else if (deserializedPublicationMessage != null)
            {
                // Any other deserialized object is passed to the XML mapper as its ToString text.
                publishedMessage = GetPublishedMessageFromXml(e, deserializedPublicationMessage.ToString());
            }
            else if (e.Content is string && ((string)e.Content).StartsWith("<?xml", StringComparison.CurrentCulture))
            {
                publishedMessage = GetPublishedMessageFromXml(e, (string)e.Content);
            }

            return publishedMessage;
        }

        private PublishedMessage GetPublishedMessageFromSequoiaEntity(MessageReceivedEventArgs e, IEntityIdentifier entityIdentifier)
        {
            IEntityIdentifierPublicationServiceEventToApiEventMapper mapper = null;
            try
            {
                // An unregistered name is turned into an exception so that it is logged below with
                // the same message and exception detail as a failed resolve.
                if (!InjectionContainer.IsRegistered<IEntityIdentifierPublicationServiceEventToApiEventMapper>(e.EventOperation))
                {
                    throw new InvalidOperationException($"No mapper registered for event {e.EventOperation}");
                }

                mapper = InjectionContainer.Resolve<IEntityIdentifierPublicationServiceEventToApiEventMapper>(e.EventOperation);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Publication '{0}' received, but failed to map content to a PublishedMessage", e.EventOperation).Exception(ex));
            }

            // mapper is still null if either the check or the resolve failed, and null is returned
            // instead of rethrowing.
            if (mapper == null)
            {
                return null;
            }

            return mapper.MapToApiEvent(entityIdentifier, e.EventOperation);
        }

        /// <summary>
        /// Same named lookup and failure handling as the entity path, but for mappers that take XML
        /// text.
        /// </summary>
        private PublishedMessage GetPublishedMessageFromXml(MessageReceivedEventArgs e, string xml)
        {
            IXmlPublicationServiceEventToApiEventMapper mapper = null;
            try
            {
                if (!InjectionContainer.IsRegistered<IXmlPublicationServiceEventToApiEventMapper>(e.EventOperation))
                {
                    throw new InvalidOperationException($"No mapper registered for event {e.EventOperation}");
                }

                mapper = InjectionContainer.Resolve<IXmlPublicationServiceEventToApiEventMapper>(e.EventOperation);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Publication '{0}' received, but failed to map content to a PublishedMessage", e.EventOperation).Exception(ex));
            }

            if (mapper == null)
            {
                return null;
            }

            return mapper.MapToApiEvent(xml, e.EventOperation);
        }

        private PublishedMessage GetPublishedMessageFromBusinessObjectSummary(MessageReceivedEventArgs e, InstanceContext instanceContext, BusinessObjectSummary businessObjectSummary)
        {
            IPublicationServiceEventToApiEventMapper mapper = GetMapper(e);

            if (mapper == null)
            {
                return null;
            }

            return CreateMessageFromBusinessObject(e, instanceContext, businessObjectSummary, mapper);
        }

        private PublishedMessage CreateMessageFromBusinessObject(
            MessageReceivedEventArgs e,
            InstanceContext instanceContext,
            BusinessObjectSummary businessObjectSummary,
            IPublicationServiceEventToApiEventMapper mapper)
        {
            var persistenceControllerProvider = InjectionContainer.Resolve<IPersistenceControllerProvider>();
            // Because && binds tighter than ||, this reads as a null context, or one that is
            // neither Created nor Opened; only those two states are used to build a persistence
            // controller.
            if (instanceContext == null || instanceContext.State != CommunicationState.Opened && instanceContext.State != CommunicationState.Created)
            {
                Logger.Debug("Instance context not available to create persistence controller.");
                return null;
            }

            IPersistenceController persistenceController = persistenceControllerProvider.GetPersistenceController(instanceContext, "");

            if (persistenceController == null)
            {
                return null;
            }

            // The summary is loaded as a full business object through this controller's
            // persistence manager, and mapping happens before the controller is cleared and
            // disposed.
            var businessObject = businessObjectSummary.GetBusinessObject(persistenceController.PersistenceManager);
            var message = mapper.MapToApiEvent(businessObject, e.EventOperation);

            //make sure that there isn't an outstanding query etc. as we are going to dispose
            persistenceController.Clear();
            persistenceController.Dispose();

            return message;
        }

        /// <summary>
        /// byte[] content is binary-deserialized, and any other content is cast to string and
        /// decoded with DeserializeObjectFrom64BitString. Any exception, including from non-string
        /// content or a failed cast to T, is logged at debug level and returns default(T), which is
        /// null for object.
        /// </summary>
        private T DeserializeMessage<T>(MessageReceivedEventArgs e)
        {
            T result = default(T);

            try
            {
                if (e.Content is byte[])
                {
                    result = (e.Content as byte[]).BinaryDeserializeObject<T>();
                }
                else
                {
                    result = (T)(e.Content as string).DeserializeObjectFrom64BitString();
                }

                return result;
            }
            catch (Exception)
            {
                //object was not of the type expected -> cannot handle with event mapper system
                Logger.DebugFormat("Publication '{0}' received, but was unable to deserialize object", e.EventOperation);
            }

            return result;
        }

        /// <summary>
        /// Unlike the entity and XML paths, there is no registration check here: any exception from
        /// Resolve is logged without its details and gives null.
        /// </summary>
        private IPublicationServiceEventToApiEventMapper GetMapper(MessageReceivedEventArgs e)
        {
            IPublicationServiceEventToApiEventMapper mapper = null;
            try
            {
                mapper = InjectionContainer.Resolve<IPublicationServiceEventToApiEventMapper>(e.EventOperation);
            }
            catch (Exception)
            {
                Logger.ErrorFormat("Publication '{0}' received, but was unable to resolve a mapper", e.EventOperation);
            }

            return mapper;
        }
    }
}
