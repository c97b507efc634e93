/*
 * Base for mappers that turn an XML-serialized internal event into a PublishedMessage.
 * MapToApiEvent deserializes the xml into TBusinessObject, so the xml must match that type. The
 * subclass's GenerateResponseContentFromXmlMessage then builds the outgoing payload, which is
 * paired with the event name. Errors are logged and rethrown.
 */
using System;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.CallBacks;

namespace CYRETIX.Sequoia.Api.Publication
{
    public abstract class XmlPublicationServiceEventToApiEventMapperBase<TBusinessObject> : IXmlPublicationServiceEventToApiEventMapper
    {
        /// <summary>
        /// The initializer runs in the base constructor, so the logger is named after this base
        /// class rather than the concrete mapper.
        /// </summary>
        private readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);
        protected abstract string GenerateResponseContentFromXmlMessage(TBusinessObject businessObject);

        public PublishedMessage MapToApiEvent(string xml, string eventName)
        {
            try
            {
                m_Logger.Debug(x => x.Message("Mapping api event [{0}]", eventName));
                m_Logger.Trace(x => x.Message("Api event [{0}]", xml));
                TBusinessObject businessObject = Utilities.DeserializeFromXml<TBusinessObject>(xml);
                string payload = GenerateResponseContentFromXmlMessage(businessObject);

                // An empty payload means there is nothing to publish, so the caller gets null
                // instead of a message.
                if (string.IsNullOrEmpty(payload)) return null;

                var publishedMessage = new PublishedMessage {EventName = eventName, Content = payload};

                m_Logger.Debug(x => x.Message("Mapped api event [{0}]", eventName));
                m_Logger.Trace(x => x.Message("Payload [{0}]", payload));

                return publishedMessage;
            }
            catch (Exception)
            {
                // The exception is not passed to this log call; the rethrow below carries it to
                // the caller.
                m_Logger.Error("An Unexpected error occured when mapping a Sequoia event to an API event");
                throw;
            }
        }
    }
}
