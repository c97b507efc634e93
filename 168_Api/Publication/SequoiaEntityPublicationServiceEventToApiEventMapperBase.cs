/*
 * Base for mappers that publish from an entity identifier. MapToApiEvent records the event name
 * and has the domain entities provider deserialise the identifier into the mapper's entity type.
 * It then asks the subclass for content and wraps non-empty content with the event name into a
 * PublishedMessage.
 */
using CYRETIX.Sequoia.Api.Contracts.DataContracts.CallBacks;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.Api.Publication
{
    public abstract class SequoiaEntityPublicationServiceEventToApiEventMapperBase<TSequoiaEntity> :
        IEntityIdentifierPublicationServiceEventToApiEventMapper where TSequoiaEntity : ISequoiaEntity
    {
        protected SequoiaEntityPublicationServiceEventToApiEventMapperBase(
            IDomainEntitiesProvider domainEntitiesProvider)
        {
            DomainEntitiesProvider = domainEntitiesProvider;
        }

        protected string EventName { get; private set; }

        protected IDomainEntitiesProvider DomainEntitiesProvider { get; private set; }

        #region Implementation of IEntityIdentifierPublicationServiceEventToApiEventMapper

        public PublishedMessage MapToApiEvent(IEntityIdentifier entityIdentifier, string eventName)
        {
            // EventName is set before the subclass runs so that the subclass can branch on it; it
            // keeps the value from the most recent call.
            EventName = eventName;
            var sequoiaEntity = DomainEntitiesProvider.DeserializeSequoiaEntity<TSequoiaEntity>(entityIdentifier);

            var xmlContent = GenerateResponseContentFromSequoiaEntity(sequoiaEntity);

            // Null or empty content returns null, so no message is published.
            if (string.IsNullOrEmpty(xmlContent))
            {
                return null;
            }

            var response = new PublishedMessage
            {
                EventName = eventName,
                Content = xmlContent
            };

            return response;
        }

        #endregion

        protected abstract string GenerateResponseContentFromSequoiaEntity(TSequoiaEntity sequoiaEntity);
    }
}
