/*
 * Base for mappers that turn a business object into a published API message. MapToApiEvent stores
 * the event name, casts the object to the mapper's type and asks the subclass for content, then
 * wraps non-empty content with the event name. Subclasses may read EventName, which holds the name
 * from the latest call.
 */
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Api.Publication
{
    public abstract class PublicationServiceEventToApiEventMapperBase<TBusinessObject> :
        IPublicationServiceEventToApiEventMapper where TBusinessObject : CYRETIXBusinessObject
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(
            MethodBase.GetCurrentMethod().DeclaringType);

        protected PublicationServiceEventToApiEventMapperBase(IUnityContainer injectionContainer)
        {
            InjectionContainer = injectionContainer;
        }

        protected IUnityContainer InjectionContainer { get; set; }

        protected string EventName { get; private set; }

        #region Implementation of IPublicationServiceEventToApiEventMapper

        public Contracts.DataContracts.CallBacks.PublishedMessage MapToApiEvent(CYRETIXBusinessObject businessObject,
                                                                                string eventName)
        {
            EventName = eventName;
            // The cast throws InvalidCastException if the object is not a TBusinessObject, and it
            // is not caught here.
            string xmlContent = GenerateResponseContentFromBusinessObject((TBusinessObject) businessObject);
            // Null or empty content means the subclass produced nothing to publish, so the caller
            // gets null rather than an empty message.
            if (string.IsNullOrEmpty(xmlContent))
            {
                return null;
            }

            var response = new Contracts.DataContracts.CallBacks.PublishedMessage
                               {
                                   EventName = eventName,
                                   Content = xmlContent
                               };

            return response;
        }

        #endregion

        protected abstract string GenerateResponseContentFromBusinessObject(TBusinessObject businessObject);
    }
}
