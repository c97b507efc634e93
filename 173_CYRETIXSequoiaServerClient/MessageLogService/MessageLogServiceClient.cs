/*
 * Sends message log operations to a remote service and returns the results to callers. Each method
 * opens a disposable proxy from the ServiceClient base, makes one call on its channel and disposes
 * the proxy when the call ends. Create and update pass request and response contracts through
 * unchanged. The read methods turn identifiers into DTOs, send them, and map the returned DTOs
 * back to IMessageLog domain objects using the entities provider supplied at construction. No
 * proxy or response state is kept between calls.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.MessageLog;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Service.Contracts.MessageLogService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.MessageLogService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.MessageLogService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;

namespace CYRETIX.Sequoia.Server.Client.MessageLogService
{
    public class MessageLogServiceClient : ServiceClient<IMessageLogService>, IMessageLogServiceClient
    {
        /// <summary>
        /// One logger is shared by all instances, keyed to the declaring type found by reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService( MethodBase.GetCurrentMethod().DeclaringType );

        /// <summary>
        /// Passed to MessageLogDtoMapper on every read so that mapped messages are built through
        /// it. It is not null-checked here.
        /// </summary>
        private readonly Common.Domain.Factories.IDomainEntitiesProvider m_DomainEntitiesProvider;

        /// <summary>
        /// The base class resolves the endpoint name from configuration. This overload passes no
        /// credential.
        /// </summary>
        public MessageLogServiceClient( string configurationEndPointName, Common.Domain.Factories.IDomainEntitiesProvider domainEntitiesProvider )
            : base( configurationEndPointName )
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            Logger.DebugFormat("Creating a new MessageLogServiceClient using endpoint name:[{0}]", configurationEndPointName );
        }

        /// <summary>
        /// Same as the other constructor, but the credential is handed to the base class for the
        /// channel.
        /// </summary>
        public MessageLogServiceClient( string configurationEndPointName, ICredential credential, Common.Domain.Factories.IDomainEntitiesProvider domainEntitiesProvider )
            : base( configurationEndPointName, credential)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            Logger.DebugFormat("Creating a new MessageLogServiceClient using endpoint name:[{0}]", configurationEndPointName);
        }

        public CreateMessageLogResponse CreateMessageLog( CreateMessageLogRequest request )
        {
            // The using block disposes the proxy even if the call throws. The response is returned
            // before disposal happens.
            using ( var client = GetDisposableProxy() )
            {
                return client.Channel.CreateMessageLog( request );
            }
        }

        public UpdateMessageLogResponse UpdateMessageLog( UpdateMessageLogRequest request )
        {
            using ( var client = GetDisposableProxy() )
            {
                return client.Channel.UpdateMessageLog( request );
            }
        }

        public IMessageLog GetMessage( IEntityIdentifier messageLogIdentifier )
        {
            using (var client = GetDisposableProxy())
            {
                // The domain identifier is converted to its DTO form, because the service contract
                // accepts DTOs only.
                var response = client.Channel.GetMessage(new GetMessageRequest { MessageIdentifier = EntityIdentifierDtoMapper.ToDto( messageLogIdentifier )});

                // Returns null when either the response or its MessageLog is null, so callers must
                // handle a missing message.
                return (response != null && response.MessageLog != null) ? MessageLogDtoMapper.ToDomain(response.MessageLog, m_DomainEntitiesProvider) : null;
            }
        }

        public IMessageLog GetMessageByMessageId( string messageId )
        {
            using (var client = GetDisposableProxy())
            {
                var response = client.Channel.GetMessageByMessageId(new GetMessageByMessageIdRequest() {MessageId = messageId});

                return (response != null && response.MessageLog != null) ? MessageLogDtoMapper.ToDomain(response.MessageLog, m_DomainEntitiesProvider) : null;
            }
        }

        public IList<IMessageLog> GetMessagesForEntity( IEntityIdentifier entityIdentifier )
        {
            using (var client = GetDisposableProxy())
            {
                var response = client.Channel.GetMessagesForEntity(new GetMessagesForEntityRequest() { RelatedEntityIdentifier = EntityIdentifierDtoMapper.ToDto( entityIdentifier )});

                // Returns null, not an empty list, when the response or its Messages is null. An
                // empty Messages gives an empty list.
                return response?.Messages?.Select(x => MessageLogDtoMapper.ToDomain( x, m_DomainEntitiesProvider)).ToList();
            }
        }

        public IMessageLog GetMessageByOriginalMessageId( string originalMessageId )
        {
            using ( var client = GetDisposableProxy() )
            {
                // Same pattern as GetMessageByMessageId, but the lookup is by the original message
                // id.
                var response = client.Channel.GetMessageByOriginalMessageId(new GetMessageByOriginalMessageIdRequest() { OriginalMessageId = originalMessageId } );

                return ( response != null && response.MessageLog != null ) ? MessageLogDtoMapper.ToDomain( response.MessageLog, m_DomainEntitiesProvider ) : null;
            }
        }
    }
}
