/*
 * Builds a delivery note from a consolidation record fetched through the consolidation service
 * client. Create starts from a new empty note entity. If no consolidation exists it returns that
 * note unchanged. Otherwise it copies the documents, parties, locations and reference across. It
 * then builds the transport details text through the ocean or air helper, chosen by the
 * consolidation type's description. Last it fills the package count and gross weight.
 */
using System;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.ConsolidationService;
using CYRETIX.Sequoia.TransportationService.DeliveryNoteDefaulter.Interfaces;

namespace CYRETIX.Sequoia.TransportationService.DeliveryNoteDefaulter.Defaulter
{
    public class ConsolidationDeliveryNoteDefaulter: IDeliveryNoteDefaulter
    {
        /// <summary>
        /// One logger is shared by all instances and named after the declaring type.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IConsolidationServiceClient m_ConsolidationServiceClient;

        public ConsolidationDeliveryNoteDefaulter(IDomainEntitiesProvider domainEntitiesProvider, IServiceClientFactory serviceClientFactory)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            // The client is obtained once here, so every Create call on this instance goes through
            // the same client.
            m_ConsolidationServiceClient = serviceClientFactory.GetServiceClient<IConsolidationServiceClient>();
        }

        /// <summary>
        /// Always returns a note, never null; callers get an empty note when the ID matches no
        /// consolidation.
        /// </summary>
        public IDeliveryNote Create(IEntityIdentifier entityIdentifier)
        {
            var deliveryNote = m_DomainEntitiesProvider.CreateSequoiaEntity<IDeliveryNote>();

            Logger.Debug(x => x.Message("Getting Consolidation with ID [{0}] from Consolidation service", entityIdentifier.Id));
            var consolidationRecord = m_ConsolidationServiceClient.GetConsolidation(entityIdentifier);

            // A missing consolidation is not an error here: it is logged at debug level and the
            // empty note is returned.
            if (consolidationRecord == null)
            {
                Logger.Debug(x => x.Message("No Consolidation with ID [{0}] found; returning unpopulated Delivery Note", entityIdentifier.Id));
                return deliveryNote;
            }

            deliveryNote.Master = consolidationRecord.MasterDocument;
            deliveryNote.House = consolidationRecord.HouseDocument;
            deliveryNote.Consignee = consolidationRecord.ConsigneeAccount;
            deliveryNote.Consignor = consolidationRecord.ConsignorAccount;
            deliveryNote.Origin = consolidationRecord.OriginUnLocation;
            deliveryNote.Destination = consolidationRecord.DestinationUnLocation;
            deliveryNote.OurReference = consolidationRecord.ConsolidationReference;

            // "d" is the current culture's short date pattern; with no departure date the empty
            // string is used, so the helpers' formatted text then ends in a trailing space.
            var formattedDate = consolidationRecord.DepartureDate.HasValue ? consolidationRecord.DepartureDate.Value.ToString("d") : string.Empty;

            // The match is case-insensitive; every other description, not only air ones, takes the
            // air path.
            if (consolidationRecord.ConsolidationType.Description.Equals("Ocean Export", StringComparison.InvariantCultureIgnoreCase))
            {
                GetOceanTransportDetails(deliveryNote, consolidationRecord, formattedDate);
            }
            else
            {
                GetAirTransportDetails(deliveryNote, consolidationRecord, formattedDate);
            }

            deliveryNote.NumberOfPackages = consolidationRecord.TotalShipmentPackages;

            // With no total gross weight, GrossWeight keeps whatever value the new entity started
            // with.
            if (consolidationRecord.TotalShipmentGrossWeight.HasValue)
            {
                deliveryNote.GrossWeight = Convert.ToDouble(consolidationRecord.TotalShipmentGrossWeight.Value);
            }

            return deliveryNote;
        }
               
        /// <summary>
        /// Writes transport identity, vessel and date separated by single spaces, then cuts the
        /// result to at most 50 characters.
        /// </summary>
        private void GetOceanTransportDetails(IDeliveryNote deliveryNote, IConsolidation consolidationRecord, string formattedDate)
        {
            deliveryNote.TransportDetails = string.Format("{0} {1} {2}", consolidationRecord.TransportIdentity,
                                                          consolidationRecord.Vessel, formattedDate);

            // A 60-character result keeps only its first 50 characters; shorter text is left as
            // is.
            if (!string.IsNullOrEmpty(deliveryNote.TransportDetails) && deliveryNote.TransportDetails.Length > 50)
            {
                deliveryNote.TransportDetails = deliveryNote.TransportDetails.Substring(0, 50);
            }
        }

        private void GetAirTransportDetails(IDeliveryNote deliveryNote, IConsolidation consolidationRecord, string formattedDate)
        {
            // Without an air carrier, TransportDetails is left as it was on the new note.
            if (consolidationRecord.AirCarrier == null)
            {
                return;
            }

            // The carrier code is joined straight onto the transport identity with no space, so
            // code "XY", identity "0456" and date text "D" give "XY0456 D"; an empty code gives an
            // empty string even if the identity is set.
            deliveryNote.TransportDetails = string.IsNullOrEmpty(consolidationRecord.AirCarrier.Code)
                                                ? string.Empty
                                                : string.Format("{0}{1} {2}", consolidationRecord.AirCarrier.Code,
                                                                consolidationRecord.TransportIdentity, formattedDate);

            // Same 50-character cap as the ocean path.
            if (!string.IsNullOrEmpty(deliveryNote.TransportDetails) && deliveryNote.TransportDetails.Length > 50)
            {
                deliveryNote.TransportDetails = deliveryNote.TransportDetails.Substring(0, 50);
            }
        }     
    }
}
