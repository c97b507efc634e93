/*
 * Turns a logged freight status update message into a saved freight status update entity.
 * ProcessFreightStatusUpdate loads the message log, parses its text as an FSU message and finds
 * the latest shipment for the parsed airline prefix and air waybill number. It then fills a new
 * entity and saves it through the transportation service. The entity's parent is the shipment,
 * unless the entity-linking service links the shipment to a consolidation, which then becomes the
 * parent. Each service client is fetched from the factory on every call.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.CargoImp.Fsu;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Request.Export;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Response.Export;
using CYRETIX.Sequoia.Common.Domain.Entities.MessageLog;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Common.Logging;
using System.Reflection;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Mpe.Exports
{
    internal class ProcessFreightStatusUpdateImpl
    {
        private IServiceClientFactory m_ServiceClientFactory;

        private IDomainEntitiesProvider m_DomainEntitiesProvider;
        
        /// <summary>
        /// One logger is shared by all instances and named after this class through reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public ProcessFreightStatusUpdateImpl(IServiceClientFactory serviceClientFactory
            , IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        /// <summary>
        /// Returns null, after logging at info level, when the message log or the shipment cannot
        /// be found; otherwise it returns an empty response once the entity is saved.
        /// </summary>
        internal ProcessFreightStatusUpdateResponse ProcessFreightStatusUpdate(ProcessFreightStatusUpdateRequest request)
        {
            var messageLog = GetMessageLog(request);
            if (messageLog == null)
            {
                Logger.Info(x => x.Message("No message log exists for messagelogid {0}", request.MessageLogIdentifier.EntityId));
                return null;
            }
            // The raw log text is parsed with character set B; the parsed consignment detail
            // supplies both the shipment search keys and the air waybill fields stored later.
            var fsuMessage = new FsuMessage(new EdiCharacterSetB());
            fsuMessage.MessageParse(messageLog.Message);

            var latestShipment = GetLatestShipment(fsuMessage.ConsignmentDetail.AirlinePrefix, fsuMessage.ConsignmentDetail.AirWaybillNumber);
            if (latestShipment == null)
            {
                Logger.Info(x => x.Message("No shipment exists with prefix {0} and master {1}", fsuMessage.ConsignmentDetail.AirlinePrefix, fsuMessage.ConsignmentDetail.AirWaybillNumber));
                return null;
            }

            // Creation, population and saving happen in that order; nothing is saved if either
            // earlier lookup returned null.
            var freightStatusUpdate = m_DomainEntitiesProvider.CreateSequoiaEntity<IFreightStatusUpdateMessage>();
            PopulateFreightStatusUpdate(freightStatusUpdate, messageLog, fsuMessage, latestShipment);
            SaveFreightStatusUpdate(freightStatusUpdate);
            
            return new ProcessFreightStatusUpdateResponse();
        }

        private IMessageLog GetMessageLog(ProcessFreightStatusUpdateRequest request)
        {
            // The request carries a DTO identifier, which is mapped to a domain identifier before
            // the message log service is queried.
            var messageLogIdentifier = EntityIdentifierDtoMapper.ToDomain(request.MessageLogIdentifier, m_DomainEntitiesProvider);
            var messageLogClient = m_ServiceClientFactory.GetServiceClient<CYRETIX.Sequoia.Server.Client.MessageLogService.IMessageLogServiceClient>();
            return messageLogClient.GetMessage(messageLogIdentifier);
        }

        private IShipment GetLatestShipment(string prefix, string master)
        {
            var shipmentClient = m_ServiceClientFactory.GetServiceClient<CYRETIX.Sequoia.Server.Client.Shipment.IShipmentServiceClient>();
            return shipmentClient.GetLatestShipmentByAirWaybillNumber(prefix, master);
        }

        private void PopulateFreightStatusUpdate(IFreightStatusUpdateMessage freightStatusUpdate, IMessageLog messageLog, FsuMessage fsuMessage, IShipment latestShipment)
        {
            Logger.Debug(x => x.Message("About to populate new freightstatusupdate for messageid [{0}]", messageLog.MessageId));
            var shipmentEntityIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IShipment>(latestShipment.Id);
            // The shipment with type S is the default parent; a consolidation found below replaces
            // both values with the consolidation identifier and type C.
            freightStatusUpdate.Parent = shipmentEntityIdentifier;
            freightStatusUpdate.ParentEntityType = "S";

            var consolidationEntityIdentifier = GetConsolidationEntityIdentifier(shipmentEntityIdentifier);
            if (consolidationEntityIdentifier != null)
            {
                freightStatusUpdate.Parent = consolidationEntityIdentifier;
                freightStatusUpdate.ParentEntityType = "C";
            }
            
            // Message content and id come from the log, while the air waybill, origin and
            // destination come from the parsed FSU rather than from the shipment record.
            freightStatusUpdate.MessageContent = messageLog.Message;
            freightStatusUpdate.MessageId = messageLog.MessageId;
            freightStatusUpdate.AirWaybillMaster = fsuMessage.ConsignmentDetail.AirWaybillNumber;
            freightStatusUpdate.AirWaybillPrefix = fsuMessage.ConsignmentDetail.AirlinePrefix;
            freightStatusUpdate.Destination = fsuMessage.ConsignmentDetail.DestinationCode;
            freightStatusUpdate.Origin = fsuMessage.ConsignmentDetail.OriginCode;
        }

        /// <summary>
        /// Returns whatever the linking service returns; a null result keeps the shipment as the
        /// parent.
        /// </summary>
        private IEntityIdentifier GetConsolidationEntityIdentifier(IEntityIdentifier shipmentEntityIdentifier)
        {
            IEntityLinkingServiceClient entityLinkingClient = m_ServiceClientFactory.GetServiceClient<IEntityLinkingServiceClient>();
            return entityLinkingClient.GetConsolidationAssociatedToShipment(shipmentEntityIdentifier);
        }

        private void SaveFreightStatusUpdate(IFreightStatusUpdateMessage freightStatusUpdate)
        {
            var message = m_ServiceClientFactory.GetServiceClient<CYRETIX.Sequoia.Server.Client.TransportationService.ITransportationServiceClient>();
            Logger.Debug(x => x.Message("About to save new freightstatusupdate for messageid [{0}]", freightStatusUpdate.MessageId));
            message.SaveFreightStatusUpdate(freightStatusUpdate);
        }
    }
}
