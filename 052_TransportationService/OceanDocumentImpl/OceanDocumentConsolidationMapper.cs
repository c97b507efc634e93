/*
 * Builds an ocean document from the consolidation linked to a given parent and returns it filled
 * in from that consolidation. The internal entry point asks the entity-linking client for the
 * linked ocean-document identifier. The private overload then loads the consolidation and the
 * ocean document and passes both to PopulateOceanDocumentFromConsolidation. A document that
 * already has an Id only gets its amendable values refreshed. One with an empty Id gets those
 * values and then party-address, user and configuration values. Most amendable fields keep a
 * non-blank existing value, and text fields end upper-cased, with null turned into an empty
 * string.
 */
using System;

using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.ConsolidationService;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;

namespace CYRETIX.Sequoia.TransportationService.OceanDocumentImpl
{
    internal class OceanDocumentConsolidationMapper : OceanDocumentMapperBase
    {
        #region Constructors

        internal OceanDocumentConsolidationMapper(IServiceClientFactory serviceClientFactory,
                                                  IDomainEntitiesProvider domainEntitiesProvider,
                                                  ITransportationDataProvider dataProvider,
                                                  ICredential userCredential) : base(serviceClientFactory, domainEntitiesProvider, dataProvider, userCredential)
        {
        }

        #endregion

        #region Internal Methods

        internal IOceanDocument GetOceanDocumentMappedFromConsolidation(IEntityIdentifier parentIdentifier)
        {
            // The linked identifier is only passed on here; the parent identifier is used again
            // below to load the consolidation itself.
            IEntityIdentifier linkedOceanDocument = ServiceClientFactory.GetServiceClient<IEntityLinkingServiceClient>().GetOceanDocumentLinkedToConsolidation(parentIdentifier);

            return GetOceanDocumentMappedFromConsolidation(parentIdentifier, linkedOceanDocument);
        }

        #endregion

        #region Private Methods

        private IOceanDocument GetOceanDocumentMappedFromConsolidation(IEntityIdentifier parentIdentifier, IEntityIdentifier oceanDocumentIdentifier)
        {
            // The consolidation is loaded before the ocean document, and both must be available
            // before any field mapping starts.
            IConsolidation consolidation = GetConsolidation(parentIdentifier);

            var oceanDocument = GetOceanDocument(oceanDocumentIdentifier);

            return PopulateOceanDocumentFromConsolidation(oceanDocument, consolidation);
        }

        private IConsolidation GetConsolidation(IEntityIdentifier parentIdentifier)
        {
            return ServiceClientFactory.GetServiceClient<IConsolidationServiceClient>().GetConsolidation(parentIdentifier);
        }

        private IOceanDocument PopulateOceanDocumentFromConsolidation(IOceanDocument oceanDocument, IConsolidation consolidation)
        {
            // An Id other than Guid.Empty marks a document that already exists, so values already
            // set on it are kept and only blanks are filled. An empty Id means a fresh document
            // that also needs the new-document values.
            if (oceanDocument.Id != Guid.Empty)
            {   
                return ReMapExistingOceanDocument(oceanDocument, consolidation);
            }

            return MapNewOceanDocument(oceanDocument, consolidation);
        }

        private IOceanDocument ReMapExistingOceanDocument(IOceanDocument oceanDocument, IConsolidation consolidation)
        {
            return MapAmendableConsolidationValues(oceanDocument, consolidation);
        }

        private IOceanDocument MapNewOceanDocument(IOceanDocument oceanDocument, IConsolidation consolidation)
        {
            // Amendable values are applied first, then the new-document values; each step's
            // returned document is carried into the next.
            oceanDocument = MapAmendableConsolidationValues(oceanDocument, consolidation);

            return MapValuesForANewOceanDocumentFromConsolidation(oceanDocument, consolidation);
        }

        private IOceanDocument MapAmendableConsolidationValues(IOceanDocument oceanDocument, IConsolidation consolidation)
        {   
            // Parent, master and house numbers are always overwritten from the consolidation. The
            // fill-in fields below keep a non-empty existing value instead.
            oceanDocument.Parent = GetParent(consolidation);

            // A null master or house document becomes an empty string; any other value is stored
            // upper-cased.
            oceanDocument.MasterBillOfLadingNumber = consolidation.MasterDocument?.ToUpper() ?? string.Empty;
            oceanDocument.HouseBillOfLadingNumber = consolidation.HouseDocument?.ToUpper() ?? string.Empty;

            UpdateOriginUnlocationIfPassedInValueFromOceanDocumentNull(oceanDocument, consolidation);

            UpdateDestinationUnlocationIfPassedInValueFromOceanDocumentNull(oceanDocument, consolidation);

            UpdateOceanVesselIfPassedInValueFromOceanDocumentNull(oceanDocument, consolidation);

            UpdateDateOfIssueIfPassedInValueFromOceanDocumentNull(oceanDocument, consolidation);

            UpdateOceanCarrierIfPassedInValueFromOceanDocumentNull(oceanDocument, consolidation);

            UpdateTotalGrossWeightIfPassedInValueFromOceanDocumentNull(oceanDocument, consolidation);

            UpdateForwarderReferencetIfPassedInValueFromOceanDocumentNull(oceanDocument, consolidation);

            UpdateCustomsReferenceIfPassedInValueFromOceanDocumentNull(oceanDocument, consolidation);
            // Normalisation runs after every fill-in so that values copied from the consolidation
            // are upper-cased too and any remaining null becomes an empty string. The vessel has
            // already been cut to 19 characters before this point.
            oceanDocument.CustomsReference = oceanDocument.CustomsReference?.ToUpper() ?? string.Empty;
            oceanDocument.ForwardersReference = oceanDocument.ForwardersReference?.ToUpper() ?? string.Empty;
            oceanDocument.InternationalCarrier = oceanDocument.InternationalCarrier?.ToUpper() ?? string.Empty;
            oceanDocument.OceanVessel = oceanDocument.OceanVessel?.ToUpper() ?? string.Empty;
            oceanDocument.PortOfDischarge = oceanDocument.PortOfDischarge?.ToUpper() ?? string.Empty;
            oceanDocument.PortOfLoading = oceanDocument.PortOfLoading?.ToUpper() ?? string.Empty;

            return oceanDocument;
        }

        private static void UpdateCustomsReferenceIfPassedInValueFromOceanDocumentNull(IOceanDocument oceanDocument, IConsolidation consolidation)
        {
            // Blank means null or empty here; the consolidation's MasterUcr then becomes the
            // customs reference, or an empty string if it is null too.
            if (string.IsNullOrEmpty(oceanDocument.CustomsReference))
            {
                oceanDocument.CustomsReference = consolidation.MasterUcr ?? string.Empty;
            }
        }

        private static void UpdateForwarderReferencetIfPassedInValueFromOceanDocumentNull(IOceanDocument oceanDocument, IConsolidation consolidation)
        {
            // Same rule as the customs reference, but taken from the consolidation reference.
            if (string.IsNullOrEmpty(oceanDocument.ForwardersReference))
            {
                oceanDocument.ForwardersReference = consolidation.ConsolidationReference ?? string.Empty;
            }
        }

        private static void UpdateTotalGrossWeightIfPassedInValueFromOceanDocumentNull(IOceanDocument oceanDocument, IConsolidation consolidation)
        {
            // Only a missing weight is filled; an existing zero is kept. A consolidation with no
            // total gross weight gives 0M rather than leaving the value empty.
            if (!oceanDocument.TotalGrossWeightOfGoods.HasValue)
            {
                oceanDocument.TotalGrossWeightOfGoods = consolidation.TotalShipmentGrossWeight ?? 0M;
            }
        }

        private static void UpdateOceanCarrierIfPassedInValueFromOceanDocumentNull(IOceanDocument oceanDocument, IConsolidation consolidation)
        {
            // Both a carrier object on the consolidation and a blank carrier on the document are
            // required; otherwise the field is left as it was.
            if (consolidation.OceanCarrier != null && string.IsNullOrEmpty(oceanDocument.InternationalCarrier))
            {
                oceanDocument.InternationalCarrier = consolidation.OceanCarrier.Name ?? string.Empty;
            }
        }

        private static void UpdateDateOfIssueIfPassedInValueFromOceanDocumentNull(IOceanDocument oceanDocument, IConsolidation consolidation)
        {
            // Only a missing date of issue is replaced, and the consolidation's departure date is
            // used for it.
            if (!oceanDocument.DateOfIssue.HasValue)
            {
                oceanDocument.DateOfIssue = consolidation.DepartureDate;
            }
        }

        private static void UpdateOceanVesselIfPassedInValueFromOceanDocumentNull(IOceanDocument oceanDocument, IConsolidation consolidation)
        {
            if (string.IsNullOrEmpty(oceanDocument.OceanVessel))
            {
                oceanDocument.OceanVessel = consolidation.Vessel ?? string.Empty;
            }

            // OceanVessel cannot be null at this point, because a blank value was just replaced
            // with Vessel or an empty string. The cut also applies to a name already on the
            // document: a 25-character name keeps its first 19 characters.
            if (oceanDocument.OceanVessel.Length > 19)
            {
                oceanDocument.OceanVessel = oceanDocument.OceanVessel.Substring(0, 19);
            }
        }

        private static void UpdateDestinationUnlocationIfPassedInValueFromOceanDocumentNull(IOceanDocument oceanDocument, IConsolidation consolidation)
        {
            // Port of discharge comes from the destination's ocean port code, not its IATA code,
            // and only when the document's own value is blank.
            if (consolidation.DestinationUnLocation != null && string.IsNullOrEmpty(oceanDocument.PortOfDischarge))
            {
                oceanDocument.PortOfDischarge = consolidation.DestinationUnLocation.OceanPortCode ?? string.Empty;
            }
        }

        private static void UpdateOriginUnlocationIfPassedInValueFromOceanDocumentNull(IOceanDocument oceanDocument, IConsolidation consolidation)
        {
            // Port of loading mirrors the discharge rule, using the origin location's ocean port
            // code.
            if (consolidation.OriginUnLocation != null && string.IsNullOrEmpty(oceanDocument.PortOfLoading))
            {
                oceanDocument.PortOfLoading = consolidation.OriginUnLocation.OceanPortCode ?? string.Empty;
            }
        }

        private IOceanDocument MapValuesForANewOceanDocumentFromConsolidation(IOceanDocument oceanDocument, IConsolidation consolidation)
        {
            // Only documents with an empty Id reach this. The consignor and consignee accounts go
            // to MapPartyAddresses, then the user and configuration mappers run in that order,
            // each receiving the document the previous one returned.
            oceanDocument = MapPartyAddresses(oceanDocument, consolidation.ConsignorAccount, consolidation.ConsigneeAccount);

            oceanDocument = MapOceanDocumentFromUser(oceanDocument);

            oceanDocument = MapOceanDocumentFromConfiguration(oceanDocument);

            return oceanDocument;
        }

        #endregion
    }
}
