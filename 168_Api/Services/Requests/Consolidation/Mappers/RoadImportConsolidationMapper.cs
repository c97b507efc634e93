/*
 * Turns a road import consolidation XML payload into an IConsolidation domain entity, either
 * freshly created or amended in place. MapConsolidation creates the entity and delegates to Map.
 * Map checks the payload type and requires a category described as 'Master' to exist before it
 * copies any field. UpdateConsolidation does its own type check and overwrites fields on the
 * existing entity without touching its category or consolidation type. Failures go to the caller's
 * error list rather than being thrown.
 */
using System.Collections.Generic;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.Common.Domain;
using CYRETIX.Sequoia.Api.Services.Requests.Consolidation.MapperFactory;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Api.Services.Requests.Consolidation.Mappers
{
    public class RoadImportConsolidationMapper : ConsolidationMapperBase, IConsolidationMapper
    {
        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ISequoiaEntityLookupService m_EntityLookupService;

        public RoadImportConsolidationMapper(ISequoiaEntityLookupService lookupService, IDomainEntitiesProvider domainEntitiesProvider, IUnityContainer unityContainer)
            : base(lookupService, domainEntitiesProvider, unityContainer)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_EntityLookupService = lookupService;
        }

        /// <summary>
        /// Creates a new Consolidation object and populates it with data from the XML payload
        /// </summary>
        /// <param name="consolidation">The XML consolidation object</param>
        /// <param name="errors">A list of errors that may have occured in the process</param>
        /// <returns>The populated domain object</returns>
        public IConsolidation MapConsolidation(CYRETIX.Sequoia.Api.Common.Domain.consolidation consolidation, IList<string> errors)
        {
            // The new entity is returned even if Map stopped early; in that case it is left
            // unpopulated, and the reason appears only in errors.
            var newConsolidation = m_DomainEntitiesProvider.CreateSequoiaEntity<IConsolidation>();
            Map(consolidation, newConsolidation, errors);
            return newConsolidation;
        }

        public IConsolidation UpdateConsolidation(consolidationAmendment consolidation, IConsolidation consolidationToUpdate, IList<string> errors)
        {
            // This check runs before any field is written, so a mismatched payload leaves the
            // existing entity unchanged and null is returned.
            var roadImportConsolidation = consolidation.Item as CYRETIX.Sequoia.Api.Common.Domain.roadImportConsolidation;
            if (roadImportConsolidation == null)
            {
                Logger.Warn(x => x.Message("Unable to to cast {0} to type roadImportConsolidation", consolidation.Item.GetType().Name));
                errors.Add(string.Format("Consolidation type {0} in XML payload is incorrect for Road Import consolidation.", consolidation.Item.GetType().Name));
                return null;
            }

            // Unlike the create path, the amendment also overwrites ConsolidationReference, and a
            // null internal reference becomes an empty string.
            consolidationToUpdate.ConsolidationReference = consolidation.consolidationReference;
            consolidationToUpdate.InternalReference = consolidation.internalReference ?? string.Empty;
            consolidationToUpdate.Notes = consolidation.notes;

            consolidationToUpdate.DestinationUnLocation = MapLocation(consolidation.destinationPort, errors);
            consolidationToUpdate.OriginUnLocation = MapLocation(consolidation.originPort, errors);
            consolidationToUpdate.ConsignorAccount = MapParty(consolidation.consignor, errors);
            consolidationToUpdate.ConsigneeAccount = MapParty(consolidation.consignee, errors);

            // Road fields reuse general slots: MasterDocument holds the master, TransportIdentity
            // holds the vehicle registration and Vessel holds the trailer number.
            consolidationToUpdate.MasterDocument = roadImportConsolidation.master;
            consolidationToUpdate.TransportIdentity = roadImportConsolidation.vehicleRegistration;
            consolidationToUpdate.Vessel = roadImportConsolidation.trailerNumber;

            // DepartureDate is overwritten only when a transport date was sent, so an omitted date
            // keeps the stored value.
            if (roadImportConsolidation.transportDateSpecified)
            {
                consolidationToUpdate.DepartureDate = roadImportConsolidation.transportDate;
            }

            consolidationToUpdate.MasterUcr = roadImportConsolidation.masterUcr;

            return consolidationToUpdate;
        }

        private void Map(CYRETIX.Sequoia.Api.Common.Domain.consolidation consolidation, IConsolidation mappedConsolidation, IList<string> errors)
        {
            // On a type mismatch Map returns before populating anything, and the caller still
            // receives the empty entity.
            var roadImportConsolidation = consolidation.Item as CYRETIX.Sequoia.Api.Common.Domain.roadImportConsolidation;
            if (roadImportConsolidation == null)
            {
                Logger.Warn(x => x.Message("Unable to to cast {0} to type roadImportConsolidation", consolidation.Item.GetType().Name));
                errors.Add(string.Format("Consolidation type {0} in XML payload is incorrect for Road Import consolidation.", consolidation.Item.GetType().Name));
                return;
            }

            // Validate the consolidation category
            var categoryLookup = m_EntityLookupService.GetSingleLookup<IConsolidationCategoryLookup>("Description = 'Master'");
            // Without the Master category, mapping stops here before any field is set.
            if (categoryLookup == null)
            {
                Logger.Warn(x => x.Message("Unable to find category matching: [Master]"));
                errors.Add("Provided Category is invalid, unable to match on:[Master].");
                return;
            }

            mappedConsolidation.ConsolidationType = MapConsolidationType(consolidation.consolidationType, errors);
            // A null reference becomes an empty string.
            mappedConsolidation.InternalReference = consolidation.reference ?? string.Empty;
            mappedConsolidation.Notes = consolidation.notes;

            mappedConsolidation.DestinationUnLocation = MapLocation(consolidation.destinationPort, errors);
            mappedConsolidation.OriginUnLocation = MapLocation(consolidation.originPort, errors);
            mappedConsolidation.ConsignorAccount = MapParty(consolidation.consignor, errors);
            mappedConsolidation.ConsigneeAccount = MapParty(consolidation.consignee, errors);
            
            // Every road import consolidation gets the Master category whatever the payload says,
            // looked up with the same filter that was checked above.
            mappedConsolidation.ConsolidationCategory = m_EntityLookupService.GetSingleLookup<IConsolidationCategoryLookup>("Description = 'Master'");

            mappedConsolidation.MasterUcr = roadImportConsolidation.masterUcr;     
            mappedConsolidation.MasterDocument = roadImportConsolidation.master;
            mappedConsolidation.Vessel = roadImportConsolidation.trailerNumber;    
            // On create, an absent transport date leaves DepartureDate at whatever value the newly
            // created entity started with.
            if (roadImportConsolidation.transportDateSpecified)
            {
                mappedConsolidation.DepartureDate = roadImportConsolidation.transportDate;
            }
            mappedConsolidation.TransportIdentity = roadImportConsolidation.vehicleRegistration;
        }
    }
}
