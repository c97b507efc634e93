/*
 * Produces an ocean document for a shipment. The entry point asks the entity-linking service for
 * the document linked to the shipment, then loads the shipment and either that document or a fresh
 * one before filling it. A document whose Id is not Guid.Empty counts as existing and only has its
 * amendable shipment values refreshed. A new document also receives party addresses, user and site
 * data and the configured bill count from the base class. Most amendable fields are copied from
 * the shipment only when the document has no value, so edited values survive a re-map.
 */
namespace CYRETIX.Sequoia.TransportationService.OceanDocumentImpl
{
    using System.Collections.Generic;
    using System.Linq;
    using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
    using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
    using CYRETIX.Sequoia.Common.Domain.Entities.Job;
    using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
    using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.DataProvider.Contracts;
    using CYRETIX.Sequoia.Server.Client;
    using CYRETIX.Sequoia.Server.Client.DeclarationService;
    using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
    using CYRETIX.Sequoia.Server.Client.JobService;
    using CYRETIX.Sequoia.Server.Client.Shipment;

    internal class OceanDocumentShipmentMapper : OceanDocumentMapperBase
    {
        /// <summary>
        /// Created on first use by the property below and reused for every link lookup on this
        /// instance.
        /// </summary>
        private IEntityLinkingServiceClient m_EntityLinkingServiceClient;
        /// <summary>
        /// Holds the result of the first job lookup; later calls on the same instance return it
        /// whatever shipment they pass.
        /// </summary>
        private IList<IEntityIdentifier> m_AssociatedJobs;

        private IEntityLinkingServiceClient EntityLinkingServiceClient
        {
            get { return m_EntityLinkingServiceClient ?? (m_EntityLinkingServiceClient = ServiceClientFactory.GetServiceClient<IEntityLinkingServiceClient>()); }
        }

        internal OceanDocumentShipmentMapper(IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider, ITransportationDataProvider dataProvider, ICredential userCredential)
            : base(serviceClientFactory, domainEntitiesProvider, dataProvider, userCredential)
        {
        }

        internal IOceanDocument GetOceanDocumentMappedFromShipment(IEntityIdentifier parentIdentifier)
        {
            // If the linking service returns null, GetOceanDocument in the base class creates a
            // new document.
            IEntityIdentifier oceanDocumentIdentifier = EntityLinkingServiceClient.GetOceanDocumentLinkedToShipment(parentIdentifier);

            return GetOceanDocumentMappedFromShipment(parentIdentifier, oceanDocumentIdentifier);
        }

        private IOceanDocument GetOceanDocumentMappedFromShipment(IEntityIdentifier parentIdentifier, IEntityIdentifier oceanDocumentIdentifier)
        {
            IShipment shipment = GetShipment(parentIdentifier);

            IOceanDocument oceanDocument = GetOceanDocument(oceanDocumentIdentifier);

            return PopulateOceanDocumentFromShipment(oceanDocument, shipment);
        }

        private IShipment GetShipment(IEntityIdentifier shipmentIdentifier)
        {
            IShipmentServiceClient serviceClient = ServiceClientFactory.GetServiceClient<IShipmentServiceClient>();
            return serviceClient.GetShipment(shipmentIdentifier.Id);
        }

        private IOceanDocument PopulateOceanDocumentFromShipment(IOceanDocument oceanDocument, IShipment shipment)
        {
            // A non-empty Id marks a stored document; anything else takes the fuller new-document
            // path.
            if (oceanDocument.Id != System.Guid.Empty)
            {
                return ReMapExistingOceanDocument(oceanDocument, shipment);
            }

            return MapNewOceanDocument(oceanDocument, shipment);
        }

        /// <summary>
        /// Existing documents keep their stored party addresses, place of issue, forwarder block
        /// and bill count; only shipment-derived values are refreshed.
        /// </summary>
        private IOceanDocument ReMapExistingOceanDocument(IOceanDocument oceanDocument, IShipment shipment)
        {
            return MapAmendableShipmentValues(oceanDocument, shipment);
        }

        /// <summary>
        /// Amendable values are mapped first, then the fields that only a new document receives.
        /// </summary>
        private IOceanDocument MapNewOceanDocument(IOceanDocument oceanDocument, IShipment shipment)
        {
            oceanDocument = MapAmendableShipmentValues(oceanDocument, shipment);

            return MapValuesForANewOceanDocumentFromShipment(oceanDocument, shipment);
        }

        /// <summary>
        /// Parent and both bill of lading numbers are always overwritten from the shipment,
        /// uppercased, with null turned into an empty string. The remaining fields are filled only
        /// when blank.
        /// </summary>
        private IOceanDocument MapAmendableShipmentValues(IOceanDocument oceanDocument, IShipment shipment)
        {
            oceanDocument.Parent = GetParent(shipment);
            oceanDocument.MasterBillOfLadingNumber = shipment.Master == null ? string.Empty : shipment.Master.ToUpper();
            oceanDocument.HouseBillOfLadingNumber = shipment.House == null ? string.Empty : shipment.House.ToUpper();

            // These fills run before the normalisation below, so values taken from the shipment
            // also end up uppercased or as empty strings. That includes a null carrier name or job
            // reference.
            UpdatePortOfDischargeIfPassedInValueFromOceanDocumentNull(oceanDocument, shipment);
            UpdatePortOfLoadingIfPassedInValueFromOceanDocumentNull(oceanDocument, shipment);
            UpdateOceanVesselIfPassedInValueFromOceanDocumentNull(oceanDocument, shipment);
            UpdateDateOfIssueIfPassedInValueFromOceanDocumentNull(oceanDocument, shipment);
            UpdateOceanCarrierNameIfPassedInValueFromOceanDocumentNull(oceanDocument, shipment);
            UpdateForwardersReferenceIfPassedInValueFromOceanDocumentNull(oceanDocument, shipment);
            UpdateCustomsReferenceIfPassedInValueFromOceanDocumentIfNull(oceanDocument, shipment);
            UpdateTotalGrossWeightIfPassedInValueFromOceanDocumentNull(oceanDocument, shipment);

            // Null becomes empty and anything else is uppercased, including values the document
            // already held before this mapping.
            oceanDocument.CustomsReference = oceanDocument.CustomsReference == null
                                                 ? string.Empty
                                                 : oceanDocument.CustomsReference.ToUpper();
            oceanDocument.ForwardersReference = oceanDocument.ForwardersReference == null
                                                    ? string.Empty
                                                    : oceanDocument.ForwardersReference.ToUpper();
            oceanDocument.InternationalCarrier = oceanDocument.InternationalCarrier == null
                                                     ? string.Empty
                                                     : oceanDocument.InternationalCarrier.ToUpper();
            oceanDocument.OceanVessel = oceanDocument.OceanVessel == null
                                            ? string.Empty
                                            : oceanDocument.OceanVessel.ToUpper();
            oceanDocument.PortOfDischarge = oceanDocument.PortOfDischarge == null
                                                ? string.Empty
                                                : oceanDocument.PortOfDischarge.ToUpper();
            oceanDocument.PortOfLoading = oceanDocument.PortOfLoading == null
                                              ? string.Empty
                                              : oceanDocument.PortOfLoading.ToUpper();
            return oceanDocument;
        }

        /// <summary>
        /// Copied only when the document has no weight, so a stored weight is kept on re-map.
        /// </summary>
        private static void UpdateTotalGrossWeightIfPassedInValueFromOceanDocumentNull(IOceanDocument oceanDocument, IShipment shipment)
        {
            if (!oceanDocument.TotalGrossWeightOfGoods.HasValue)
            {
                oceanDocument.TotalGrossWeightOfGoods = shipment.GrossWeight;
            }
        }

        /// <summary>
        /// Filled only when the shipment has an origin and the document field is null or empty. An
        /// origin without an ocean port code gives an empty string.
        /// </summary>
        private static void UpdatePortOfLoadingIfPassedInValueFromOceanDocumentNull(IOceanDocument oceanDocument, IShipment shipment)
        {
            if (shipment.Origin != null && string.IsNullOrEmpty(oceanDocument.PortOfLoading))
            {
                oceanDocument.PortOfLoading = shipment.Origin.OceanPortCode ?? string.Empty;
            }
        }

        /// <summary>
        /// Same rule as the port of loading, using the shipment destination.
        /// </summary>
        private static void UpdatePortOfDischargeIfPassedInValueFromOceanDocumentNull(IOceanDocument oceanDocument, IShipment shipment)
        {
            if (shipment.Destination != null && string.IsNullOrEmpty(oceanDocument.PortOfDischarge))
            {
                oceanDocument.PortOfDischarge = shipment.Destination.OceanPortCode ?? string.Empty;
            }
        }

        /// <summary>
        /// Overwritten only when blank, so the linked job and declaration lookups run only for
        /// documents without a customs reference.
        /// </summary>
        private void UpdateCustomsReferenceIfPassedInValueFromOceanDocumentIfNull(IOceanDocument oceanDocument, IShipment shipment)
        {
            if (string.IsNullOrEmpty(oceanDocument.CustomsReference))
            {
                oceanDocument.CustomsReference = GetCustomsReference(shipment);
            }
        }

        private void UpdateForwardersReferenceIfPassedInValueFromOceanDocumentNull(IOceanDocument oceanDocument, IShipment shipment)
        {
            if (string.IsNullOrEmpty(oceanDocument.ForwardersReference))
            {
                oceanDocument.ForwardersReference = GetForwarderReference(shipment);
            }
        }

        /// <summary>
        /// Copies the carrier name only when the shipment has a carrier and the document has none.
        /// </summary>
        private static void UpdateOceanCarrierNameIfPassedInValueFromOceanDocumentNull(IOceanDocument oceanDocument, IShipment shipment)
        {
            if (shipment.OceanCarrier != null && string.IsNullOrEmpty(oceanDocument.InternationalCarrier))
            {
                oceanDocument.InternationalCarrier = shipment.OceanCarrier.Name;
            }
        }

        /// <summary>
        /// A stored date of issue is kept; otherwise the shipment date is used.
        /// </summary>
        private static void UpdateDateOfIssueIfPassedInValueFromOceanDocumentNull(IOceanDocument oceanDocument, IShipment shipment)
        {
            if (!oceanDocument.DateOfIssue.HasValue)
            {
                oceanDocument.DateOfIssue = shipment.ShipmentDate;
            }
        }

        /// <summary>
        /// The ?? keeps the length check below from meeting null.
        /// </summary>
        private static void UpdateOceanVesselIfPassedInValueFromOceanDocumentNull(IOceanDocument oceanDocument, IShipment shipment)
        {
            if (string.IsNullOrEmpty(oceanDocument.OceanVessel))
            {
                oceanDocument.OceanVessel = shipment.Vessel ?? string.Empty;
            }

            // Caps the vessel at 19 characters whatever its source, so a stored 25-character name
            // is cut to its first 19 on every re-map.
            if (oceanDocument.OceanVessel.Length > 19)
            {
                oceanDocument.OceanVessel = oceanDocument.OceanVessel.Substring(0, 19);
            }
        }

        /// <summary>
        /// Party blocks come from the shipment's consignor and consignee. Then the place of issue
        /// and forwarder block come from the current user's site, and finally the configured number
        /// of original bills.
        /// </summary>
        private IOceanDocument MapValuesForANewOceanDocumentFromShipment(IOceanDocument oceanDocument, IShipment shipment)
        {
            oceanDocument = MapPartyAddresses(oceanDocument, shipment.Consignor, shipment.Consignee);
            oceanDocument = MapOceanDocumentFromUser(oceanDocument);
            oceanDocument = MapOceanDocumentFromConfiguration(oceanDocument);

            return oceanDocument;
        }

        /// <summary>
        /// With exactly one linked job, the job's reference is used. With none or several, the
        /// shipment's own reference is used, or an empty string if that is null.
        /// </summary>
        private string GetForwarderReference(IShipment shipment)
        {
            IList<IEntityIdentifier> associatedJobs = GetJobsAssociatedToShipment(shipment);

            return associatedJobs.Count != 1
                ? shipment.ShipmentReference ?? string.Empty
                : GetForwarderReferenceFromJob(associatedJobs.First());
        }

        private string GetForwarderReferenceFromJob(IEntityIdentifier jobIdentifier)
        {
            IJobServiceClient serviceClient = ServiceClientFactory.GetServiceClient<IJobServiceClient>();

            IJobHeader job = serviceClient.GetJob(jobIdentifier.Id, DomainEntitiesProvider);

            return job.JobReference;
        }

        /// <summary>
        /// A non-empty master UCR on the shipment is used directly. Otherwise the reference is
        /// sought through the single linked job's single linked declaration.
        /// </summary>
        private string GetCustomsReference(IShipment shipment)
        {
            return !string.IsNullOrEmpty(shipment.MasterUcr)
                ? shipment.MasterUcr ?? string.Empty
                : GetCustomsReferenceFromAssociatedDeclaration(shipment);
        }

        /// <summary>
        /// Zero or several linked jobs leave the customs reference empty, as no single declaration
        /// can be chosen.
        /// </summary>
        private string GetCustomsReferenceFromAssociatedDeclaration(IShipment shipment)
        {
            IList<IEntityIdentifier> associatedJobs = GetJobsAssociatedToShipment(shipment);

            return associatedJobs.Count != 1
                       ? string.Empty
                       : GetCustomsReferenceFromDeclarationAssociatedToJob(associatedJobs.First());
        }

        /// <summary>
        /// Shares one linked-jobs list between the forwarder and customs lookups, so the linking
        /// service is queried once per instance as long as it returns a list.
        /// </summary>
        private IList<IEntityIdentifier> GetJobsAssociatedToShipment(IShipment shipment)
        {
            return m_AssociatedJobs ?? (
                    m_AssociatedJobs = EntityLinkingServiceClient.GetJobsLinkedToShipment(DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(shipment)));
        }

        /// <summary>
        /// Also requires exactly one linked declaration; otherwise the customs reference stays
        /// empty.
        /// </summary>
        private string GetCustomsReferenceFromDeclarationAssociatedToJob(IEntityIdentifier jobIdentifier)
        {
            IList<IEntityIdentifier> associatedDeclarations = EntityLinkingServiceClient.GetDeclarationsLinkedToJob(jobIdentifier);

            return associatedDeclarations.Count != 1
                ? string.Empty
                : GetCustomsReferenceFromDeclaration(associatedDeclarations.First());
        }

        /// <summary>
        /// The UCR returned here is uppercased later, in MapAmendableShipmentValues, or turned into
        /// an empty string if null.
        /// </summary>
        private string GetCustomsReferenceFromDeclaration(IEntityIdentifier declarationIdentifier)
        {
            IDeclarationServiceClient serviceClient = ServiceClientFactory.GetServiceClient<IDeclarationServiceClient>();

            return serviceClient.GetDeclarationUcr(declarationIdentifier);
        }
    }
}
