/*
 * Builds or amends a consolidation domain entity from a deserialized XML consolidation whose
 * payload item must be a road export consolidation. MapConsolidation starts from a new entity from
 * the provider. UpdateConsolidation mutates the entity passed in. Both set the common header
 * fields and then call MapItem for the road-specific fields, so create and amend map those fields
 * identically. Location, party, country and transport-mode resolution comes from the base class.
 * All failures are appended to the caller's error list rather than thrown, apart from the
 * wrong-type check, which also returns null.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using CYRETIX.Sequoia.Api.Common.Domain;
using CYRETIX.Sequoia.Api.Services.Requests.Consolidation.MapperFactory;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using IUnityContainer = Microsoft.Practices.Unity.IUnityContainer;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.Api.Services.Requests.Consolidation.Mappers
{
    /// <summary>
    /// Domain object mapper, converts XML consolidation into domain entity (for single item or bulk creation)
    /// </summary>
    public class RoadExportConsolidationMapper : ConsolidationMapperBase, IConsolidationMapper
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);
        
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider; 

        public RoadExportConsolidationMapper(ISequoiaEntityLookupService lookupService, IDomainEntitiesProvider domainEntitiesProvider, IUnityContainer container) :base(lookupService, domainEntitiesProvider, container)
        {
            m_LookupService = lookupService;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        #region Public Methods

        /// <summary>
        /// Returns null only for a wrong payload type. Otherwise it returns the new entity even
        /// when lookups recorded errors.
        /// </summary>
        public IConsolidation MapConsolidation(consolidation consolidation,IList<string> errors)
        {
            var roadExportConsolidation = consolidation.Item as CYRETIX.Sequoia.Api.Common.Domain.roadExportConsolidation;
            if (roadExportConsolidation == null)
            {
                Logger.Warn(x=>x.Message(string.Format("Unable to to cast {0} to type roadExportConsolidation", consolidation.Item.GetType().Name)));
                errors.Add(string.Format("Consolidation type {0} in XML payload is incorrect for Road Export consolidation.", consolidation.Item.GetType().Name));
                return null;
            }

            var consolidationDomain = m_DomainEntitiesProvider.CreateSequoiaEntity<IConsolidation>();

            consolidationDomain.ConsolidationType = MapConsolidationType(consolidation.consolidationType,errors);
            // A null or empty reference is stored as an empty string, so InternalReference is
            // never null here.
            consolidationDomain.InternalReference = string.IsNullOrEmpty(consolidation.reference)
                                                        ? string.Empty
                                                        : consolidation.reference;
            consolidationDomain.OriginUnLocation = MapLocation(consolidation.originPort,errors);
            consolidationDomain.DestinationUnLocation = MapLocation(consolidation.destinationPort,errors);
            consolidationDomain.ConsignorAccount = MapParty(consolidation.consignor,errors);
            consolidationDomain.ConsigneeAccount = MapParty(consolidation.consignee,errors);
            consolidationDomain.Notes = consolidation.notes;
            MapItem(consolidationDomain, roadExportConsolidation, errors);

            return consolidationDomain;
        }

        /// <summary>
        /// The amendment reads internalReference and leaves ConsolidationType untouched. On success
        /// the entity passed in is returned after being modified in place.
        /// </summary>
        public IConsolidation UpdateConsolidation(consolidationAmendment consolidation, IConsolidation consolidationToUpdate, IList<string> errors)
        {
            var roadExportConsolidation = consolidation.Item as CYRETIX.Sequoia.Api.Common.Domain.roadExportConsolidation;
            if (roadExportConsolidation == null)
            {
                Logger.Warn(x => x.Message(string.Format("Unable to to cast {0} to type roadExportConsolidation", consolidation.Item.GetType().Name)));
                errors.Add(string.Format("Consolidation type {0} in XML payload is incorrect for Road Export consolidation.", consolidation.Item.GetType().Name));
                return null;
            }

            consolidationToUpdate.InternalReference = consolidation.internalReference ?? string.Empty;
            consolidationToUpdate.OriginUnLocation = MapLocation(consolidation.originPort, errors);
            consolidationToUpdate.DestinationUnLocation = MapLocation(consolidation.destinationPort, errors);
            consolidationToUpdate.ConsignorAccount = MapParty(consolidation.consignor, errors);
            consolidationToUpdate.ConsigneeAccount = MapParty(consolidation.consignee, errors);
            consolidationToUpdate.Notes = consolidation.notes;
            MapItem(consolidationToUpdate, roadExportConsolidation, errors);
            return consolidationToUpdate;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Shared by creation and amendment. Fields behind a *Specified flag are assigned only when
        /// the element was present, so on amendment an absent element leaves the existing value in
        /// place.
        /// </summary>
        private void MapItem(IConsolidation consolidationDomain, CYRETIX.Sequoia.Api.Common.Domain.roadExportConsolidation consolidationToMapFrom, IList<string> errors)
        {
            // The category is never taken from the payload. Every road export consolidation gets
            // the lookup whose description is 'Master'.
            consolidationDomain.ConsolidationCategory = m_LookupService.GetSingleLookup<IConsolidationCategoryLookup>("Description = 'Master'");
            consolidationDomain.MasterDocument = consolidationToMapFrom.master;
            // Vehicle registration is stored in TransportIdentity and trailer number in Vessel,
            // both upper-cased with the current culture. For example, "ab12cde" becomes "AB12CDE",
            // and null stays null through the null-conditional call.
            consolidationDomain.TransportIdentity = consolidationToMapFrom.vehicleRegistration?.ToUpper();
            consolidationDomain.Vessel = consolidationToMapFrom.trailerNumber?.ToUpper();

            if (consolidationToMapFrom.transportDateSpecified)
            { 
                consolidationDomain.DepartureDate = consolidationToMapFrom.transportDate;
            }
            consolidationDomain.MasterUcr = consolidationToMapFrom.masterUcr;

            if (consolidationToMapFrom.maxGrossWeightSpecified)
            {
                consolidationDomain.MaximumGrossWeight = (decimal)consolidationToMapFrom.maxGrossWeight;
            }

            if (consolidationToMapFrom.closeOutDateTimeSpecified)
            {
                consolidationDomain.CloseOutDateTime = consolidationToMapFrom.closeOutDateTime;
            }

            // Delivery location, country and mode go through the base-class lookups, which receive
            // the shared error list. The delivery transport identity is copied as given, without
            // upper-casing.
            consolidationDomain.DeliveryDestinationUnLocation = MapLocation(consolidationToMapFrom.deliveryDestinationPort, errors);
            consolidationDomain.DeliveryTransportCountry = MapCountry(consolidationToMapFrom.deliveryTransportCountry,errors);
            consolidationDomain.DeliveryTransportMode = MapTransportMode(consolidationToMapFrom.deliveryTransportMode,errors);
            consolidationDomain.DeliveryTransportIdentity = consolidationToMapFrom.deliveryTransportIdentity;

            if (consolidationToMapFrom.deliveryDestinationDateSpecified)
            {
                consolidationDomain.DeliveryDestinationDate =  consolidationToMapFrom.deliveryDestinationDate;
            }
        }

        #endregion
    }
}
