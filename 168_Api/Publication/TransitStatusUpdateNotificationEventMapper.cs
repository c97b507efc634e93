/*
 * Builds a transitStatusUpdate XML notification for a CTC transit status event. The internal
 * payload supplies identifiers plus the status and its time. Party, guarantee, transport,
 * reference and consignment details are fetched from the CTC service and copied into the
 * notification. Two static helpers fill in the nested house consignments and their items. The
 * result is serialized through the injected IXmlSerialization with no schema check, and null is
 * returned when the service finds no details.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Api.Common.Domain.Ctc.Notifications;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Server.Client;
using ServiceClient = CYRETIX.Sequoia.Server.Client;

namespace CYRETIX.Sequoia.Api.Publication
{
    public class TransitStatusUpdateNotificationEventMapper : XmlPublicationServiceEventToApiEventMapperBase<TransitStatusUpdateNotificationEventPayload>
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// The client is resolved once from the factory in the constructor and reused for every
        /// event.
        /// </summary>
        private readonly ServiceClient.CtcService.ICtcServiceClient m_CtcServiceClient;

        private readonly IXmlSerialization m_XmlSerialization;

        public TransitStatusUpdateNotificationEventMapper(IServiceClientFactory serviceClientFactory, IXmlSerialization xmlSerialization)
        {
            m_XmlSerialization = xmlSerialization;
            m_CtcServiceClient = serviceClientFactory.GetServiceClient<ServiceClient.CtcService.ICtcServiceClient>();
        }

        protected override string GenerateResponseContentFromXmlMessage(TransitStatusUpdateNotificationEventPayload internalPayload)
        {
            try
            {
                // The identifier is assembled from five payload fields, and the service answers
                // with the full details used for everything but status and status time.
                var notificationDetails = m_CtcServiceClient.GetTransitStatusNotificationPayload(new ServiceClient.CtcService.TransitStatusNotificationIdentifier()
                {
                    LocalReferenceNumber = internalPayload.LocalReferenceNumber,
                    MessageId = internalPayload.MessageIdentifier,
                    MessageName = internalPayload.MessageName,
                    MovementReferenceNumber = internalPayload.MovementReferenceNumber,
                    TraderReferenceNumber = internalPayload.TraderReference
                });

                // When no details come back, the event is logged at debug level and null is
                // returned, so nothing is serialized.
                if (notificationDetails == null)
                {
                    Logger.Debug(x => x.Message("No information retrieved for CTC status update details with MessageIdentifier with ID [{0}], see CTC service logs for details.",
                        internalPayload.MessageIdentifier));
                    return null;
                }

                var notification = new transitStatusUpdate();

                notification.traderReference = notificationDetails.TraderReferenceUcr;
                notification.lrn = notificationDetails.LocalReferenceNumber;
                notification.mrn = notificationDetails.MovementReferenceNumber;
                notification.consigneeEori = notificationDetails.ConsigneeEori;
                notification.consigneeName = notificationDetails.ConsigneeName;
                notification.consignorEori = notificationDetails.ConsignorEori;
                notification.consignorName = notificationDetails.ConsignorName;
                // Status and its time come from the event payload itself, not from the fetched
                // details.
                notification.transitStatus = internalPayload.Status;
                // Each ...Specified flag is set together with its value. statusTime is always
                // assigned, so its flag is set unconditionally.
                notification.statusTimeSpecified = true;
                notification.statusTime = internalPayload.StatusDateTime;
                notification.declarationType = notificationDetails.DeclarationType;
                notification.guaranteeCurrency = notificationDetails.GuaranteeCurrency;
                notification.guaranteeReference = notificationDetails.GuaranteeReference;
                // The count is written as text, so 3 becomes "3".
                notification.totalNumberOfItems = notificationDetails.TotalNumberOfHouseConsignmentItems.ToString();

                // When GuaranteeAmount is null, both the amount and its flag keep their defaults.
                if (notificationDetails.GuaranteeAmount != null)
                {
                    notification.guaranteeAmountSpecified = true;
                    notification.guaranteeAmount = notificationDetails.GuaranteeAmount;
                }

                // The transport fields are filled only when transport details exist. Type is
                // rendered with ToString.
                if (notificationDetails.TransportDetails != null)
                {
                    notification.transportIdentityNumber = notificationDetails.TransportDetails.TransportId;
                    notification.transportType = notificationDetails.TransportDetails.Type.ToString();
                    notification.transportNationality = notificationDetails.TransportDetails.TransportCountry;
                }

                // A null or empty list leaves externalReferences unset instead of assigning an
                // empty list.
                if (notificationDetails.ExternalReferences != null && notificationDetails.ExternalReferences.Any())
                {
                    notification.externalReferences = MapExternalReferences(notificationDetails.ExternalReferences);
                }

                // House consignments are always mapped. The helper expects HouseConsignmentDetails
                // to be non-null, because a null collection throws in its foreach and ends in the
                // catch block below.
                MapHouseConsignment(notification, notificationDetails);

                // No schema validation happens on this path; the serialized string is returned
                // directly.
                return m_XmlSerialization.SerializeObjectToXml(notification);
            }
            catch (System.Exception e)
            {
                Logger.Error(x => x.Message("Unexpected Exception thrown").Exception(e));
                throw;
            }
        }

        /// <summary>
        /// Builds a new list that keeps source order, copying code and reference for each entry.
        /// </summary>
        private List<transitStatusUpdateExternalReference> MapExternalReferences(IList<ServiceClient.CtcService.ExternalReference> externalReferencesPayload)
        {
            var mappedExternalReferences = new List<transitStatusUpdateExternalReference>();

            foreach (var externalReference in externalReferencesPayload)
            {
                mappedExternalReferences.Add(new transitStatusUpdateExternalReference
                {
                    code = externalReference.Code,
                    reference = externalReference.Reference
                });
            }

            return mappedExternalReferences;
        }

        /// <summary>
        /// Any existing houseConsignments list is replaced, so the output holds only the
        /// consignments of this payload, in their source order.
        /// </summary>
        private static void MapHouseConsignment(transitStatusUpdate notification, ServiceClient.CtcService.TransitStatusNotificationDetails payloadToMapFrom)
        {
            notification.houseConsignments = new List<houseConsignment>();

            foreach (var houseConsignmentSource in payloadToMapFrom.HouseConsignmentDetails)
            {
                var houseConsignment = new houseConsignment();

                // SequenceNumber is stored as text, so 2 becomes "2".
                houseConsignment.sequenceNumber = houseConsignmentSource.SequenceNumber.ToString();
                houseConsignment.consigneeEori = houseConsignmentSource.ConsigneeEori;
                houseConsignment.consigneeName = houseConsignmentSource.ConsigneeName;
                houseConsignment.consignorEori = houseConsignmentSource.ConsignorEori;
                houseConsignment.consignorName = houseConsignmentSource.ConsignorName;

                // The gross mass and its flag are set only when the source has a value.
                if (houseConsignmentSource.GrossMass != null)
                {
                    houseConsignment.grossMassSpecified = true;
                    houseConsignment.grossMass = houseConsignmentSource.GrossMass.Value;
                }

                // Items are filled in before the consignment is added to the notification's list.
                MapHouseConsignmentItems(houseConsignment, houseConsignmentSource);

                notification.houseConsignments.Add(houseConsignment);
            }
        }

        private static void MapHouseConsignmentItems(houseConsignment houseConsignment, ServiceClient.CtcService.HouseConsignmentDetails houseConsignmentDetails)
        {
            // Any existing items list is replaced, mirroring the consignment mapping above.
            houseConsignment.items = new List<houseConsignmentItem>();

            foreach (var item in houseConsignmentDetails.HouseConsignmentItemDetails)
            {
                var houseConsignmentItem = new houseConsignmentItem();
                houseConsignmentItem.commodityCode = item.CommodityCode;
                houseConsignmentItem.goodsDescription = item.GoodsDescription;
                // Both item numbers are written as text.
                houseConsignmentItem.declarationGoodsItemNumber = item.DeclarationGoodsItemNumber.ToString();
                houseConsignmentItem.goodsItemNumber = item.GoodsItemNumber.ToString();

                // Mass and its flag are set only when the item has a value; otherwise both keep
                // their defaults.
                if (item.GrossMass.HasValue)
                {
                    houseConsignmentItem.grossMass = item.GrossMass.Value;
                    houseConsignmentItem.grossMassSpecified = true;

                }

                houseConsignment.items.Add(houseConsignmentItem);
            }
        }
    }
}
