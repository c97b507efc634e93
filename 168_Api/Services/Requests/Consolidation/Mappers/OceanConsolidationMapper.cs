/*
 * Builds or amends a consolidation domain entity from a deserialized XML consolidation whose
 * payload item must be an ocean consolidation. MapConsolidation creates a fresh entity from the
 * provider. UpdateConsolidation overwrites fields on an entity the caller supplies. Both hand the
 * ocean-specific fields to the same private logic, so create and amend set those fields the same
 * way. Lookups for location, party, country and transport mode come from the base class. Category
 * and ocean carrier are resolved here through the lookup service. Every mapping step appends to
 * one shared error list instead of stopping, so a caller receives all problems in a single pass.
 */
using System.Collections.Generic;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.Common.Domain;
using CYRETIX.Sequoia.Api.Services.Requests.Consolidation.MapperFactory;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using IUnityContainer = Microsoft.Practices.Unity.IUnityContainer;

namespace CYRETIX.Sequoia.Api.Services.Requests.Consolidation.Mappers
{
    /// <summary>
    /// Domain object mapper, converts XML consolidation into domain entity (for single item or bulk creation)
    /// </summary>
    public class OceanConsolidationMapper : ConsolidationMapperBase, IConsolidationMapper
    {
        /// <summary>
        /// One logger per class, named after the declaring type, which is found by reflection at
        /// type initialisation.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider; 
        /// <summary>
        /// Translates the short category codes that arrive in the payload into the descriptions
        /// used to query the category lookup. The default dictionary comparer is case-sensitive, so
        /// "mbol" does not match "MBOL".
        /// </summary>
        private readonly Dictionary<string, string> m_ConsolidationCategories;

        /// <summary>
        /// The same lookup service and entity provider are passed to the base class and also kept
        /// here for category, carrier and entity creation.
        /// </summary>
        public OceanConsolidationMapper(ISequoiaEntityLookupService lookupService, IDomainEntitiesProvider domainEntitiesProvider, IUnityContainer container)
            : base(lookupService, domainEntitiesProvider, container)
        {
            m_LookupService = lookupService;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_ConsolidationCategories = new Dictionary<string, string>
                                            {
                                                {"MBOL", "Master bill of lading"},
                                                {"CLBOL","Co-load master house bill of lading"}
                                            };
        }

        #region Public Methods

        /// <summary>
        /// Returns null only when the payload item is the wrong type. Otherwise it always returns
        /// an entity, even if lookups failed, and those failures are recorded only in errors.
        /// </summary>
        public IConsolidation MapConsolidation(consolidation consolidation,IList<string> errors)
        {
            // Checking the type before the cast turns a mismatched payload into a logged warning
            // and a user-facing error instead of an InvalidCastException.
            if(!(consolidation.Item is oceanConsolidation))
            {
                Logger.Warn(x=>x.Message(string.Format("Unable to to cast {0} to type oceanConsolidation",consolidation.Item.GetType().Name)));
                errors.Add(string.Format("Consolidation type {0} in XML payload is incorrect for Ocean Export consolidation.", consolidation.Item.GetType().Name));
                return null;
            }
            var oceanConsolidation = (oceanConsolidation) consolidation.Item;
            var consolidationDomain = m_DomainEntitiesProvider.CreateSequoiaEntity<IConsolidation>();

            // Only creation sets ConsolidationType; the amendment path leaves it as it is.
            consolidationDomain.ConsolidationType = MapConsolidationType(consolidation.consolidationType, errors);
            consolidationDomain.InternalReference = consolidation.reference ?? string.Empty;
            consolidationDomain.OriginUnLocation = MapLocation(consolidation.originPort, errors);
            consolidationDomain.DestinationUnLocation = MapLocation(consolidation.destinationPort, errors);
            consolidationDomain.ConsignorAccount = MapParty(consolidation.consignor, errors);
            consolidationDomain.ConsigneeAccount = MapParty(consolidation.consignee, errors);
            consolidationDomain.Notes = consolidation.notes;

            consolidationDomain.ConsolidationCategory = MapCategory(oceanConsolidation.category, errors);
            consolidationDomain.MasterDocument = oceanConsolidation.master;
            consolidationDomain.HouseDocument = oceanConsolidation.house;
            consolidationDomain.OceanCarrier = MapOceanCarrier(oceanConsolidation.oceanCarrier, errors);
            consolidationDomain.Vessel = oceanConsolidation.vessel;
            consolidationDomain.TransportIdentity = oceanConsolidation.voyage;

            // The *Specified flags mark whether an optional value-type element was present in the
            // XML. When a flag is false the property is not assigned, so it keeps whatever default
            // the new entity was created with.
            if(oceanConsolidation.voyageDateSpecified)
            {
                consolidationDomain.DepartureDate = oceanConsolidation.voyageDate;
            }
            consolidationDomain.MasterUcr = oceanConsolidation.masterUcr;

            if(oceanConsolidation.maxGrossWeightSpecified)
            {
                consolidationDomain.MaximumGrossWeight = (decimal) oceanConsolidation.maxGrossWeight;
            }

            if(oceanConsolidation.closeOutDateTimeSpecified)
            {
                consolidationDomain.CloseOutDateTime = oceanConsolidation.closeOutDateTime;
            }

            consolidationDomain.DeliveryDestinationUnLocation = MapLocation(oceanConsolidation.deliveryDestinationPort, errors);
            consolidationDomain.DeliveryTransportCountry = MapCountry(oceanConsolidation.deliveryTransportCountry, errors);
            consolidationDomain.DeliveryTransportMode = MapTransportMode(oceanConsolidation.deliveryTransportMode, errors);
            consolidationDomain.DeliveryTransportIdentity = oceanConsolidation.deliveryTransportIdentity;

            if(oceanConsolidation.deliveryDestinationDateSpecified)
            {
                consolidationDomain.DeliveryDestinationDate = oceanConsolidation.deliveryDestinationDate;
            }
            return consolidationDomain;
        }

        /// <summary>
        /// Mutates consolidationToUpdate in place and returns that same instance. A null return
        /// means the amendment item was not an ocean consolidation, and in that case nothing on the
        /// entity is changed.
        /// </summary>
        public IConsolidation UpdateConsolidation(consolidationAmendment consolidation, IConsolidation consolidationToUpdate, IList<string> errors)
        {
            var oceanConsolidation = consolidation.Item as CYRETIX.Sequoia.Api.Common.Domain.oceanConsolidation;
            if (oceanConsolidation == null)
            {
                Logger.Warn(x => x.Message(string.Format("Unable to to cast {0} to type oceanConsolidation", consolidation.Item.GetType().Name)));
                errors.Add(string.Format("Consolidation type {0} in XML payload is incorrect for Ocean Export consolidation.", consolidation.Item.GetType().Name));
                return null;
            }

            // The amendment reads internalReference, not reference. A missing value becomes an
            // empty string rather than null.
            consolidationToUpdate.InternalReference = consolidation.internalReference ?? string.Empty;
            consolidationToUpdate.OriginUnLocation = MapLocation(consolidation.originPort, errors);
            consolidationToUpdate.DestinationUnLocation = MapLocation(consolidation.destinationPort, errors);
            consolidationToUpdate.ConsignorAccount = MapParty(consolidation.consignor, errors);
            consolidationToUpdate.ConsigneeAccount = MapParty(consolidation.consignee, errors);
            consolidationToUpdate.Notes = consolidation.notes;

            // Applies the same ocean-specific mapping used on creation, but onto the existing
            // entity.
            UpdateOceanConsolidation(oceanConsolidation, consolidationToUpdate, errors);
            return consolidationToUpdate;
        }

        #endregion

        #region Private

        /// <summary>
        /// Reference-typed fields such as master, house and vessel are overwritten even when null.
        /// Fields guarded by a *Specified flag keep their previous values when the element is
        /// absent from the amendment.
        /// </summary>
        private void UpdateOceanConsolidation(oceanConsolidation consolidation, IConsolidation consolidationToUpdate, IList<string> errors)
        {
            consolidationToUpdate.ConsolidationCategory = MapCategory(consolidation.category, errors);
            consolidationToUpdate.MasterDocument = consolidation.master;
            consolidationToUpdate.HouseDocument = consolidation.house;
            consolidationToUpdate.OceanCarrier = MapOceanCarrier(consolidation.oceanCarrier, errors);
            consolidationToUpdate.Vessel = consolidation.vessel;
            consolidationToUpdate.TransportIdentity = consolidation.voyage;

            if (consolidation.voyageDateSpecified)
            {
                consolidationToUpdate.DepartureDate = consolidation.voyageDate;
            }
            consolidationToUpdate.MasterUcr = consolidation.masterUcr;

            if (consolidation.maxGrossWeightSpecified)
            {
                consolidationToUpdate.MaximumGrossWeight = (decimal)consolidation.maxGrossWeight;
            }

            if (consolidation.closeOutDateTimeSpecified)
            {
                consolidationToUpdate.CloseOutDateTime = consolidation.closeOutDateTime;
            }

            consolidationToUpdate.DeliveryDestinationUnLocation = MapLocation(consolidation.deliveryDestinationPort, errors);
            consolidationToUpdate.DeliveryTransportCountry = MapCountry(consolidation.deliveryTransportCountry, errors);
            consolidationToUpdate.DeliveryTransportMode = MapTransportMode(consolidation.deliveryTransportMode, errors);
            consolidationToUpdate.DeliveryTransportIdentity = consolidation.deliveryTransportIdentity;

            if (consolidation.deliveryDestinationDateSpecified)
            {
                consolidationToUpdate.DeliveryDestinationDate = consolidation.deliveryDestinationDate;
            }
        }

        /// <summary>
        /// A missing category is logged but adds no entry to mappingErrors and returns null. A
        /// present but unrecognised code does add an error.
        /// </summary>
        private IConsolidationCategoryLookup MapCategory(string categoryToMap, IList<string> mappingErrors)
        {
            if(string.IsNullOrEmpty(categoryToMap))
            {
                Logger.Warn(x => x.Message("Category should not be null. Schema validation should have prevented this"));
                return null;
            }
            string existingValue;
            // Example: "MBOL" maps to "Master bill of lading" and produces the filter Description
            // = 'Master bill of lading'. An unknown code skips the lookup entirely. The filter
            // text therefore comes only from the fixed dictionary values.
            var category = m_ConsolidationCategories.TryGetValue(categoryToMap, out existingValue)
                    ? m_LookupService.GetSingleLookup<IConsolidationCategoryLookup>(string.Format("Description = '{0}'", existingValue))
                    : null;

            if (category == null)
            {
                mappingErrors.Add(string.Format("Provided Consolidation Category is invalid, unable to match on:[{0}].", categoryToMap));

            }
            return category;
        }

        /// <summary>
        /// An absent carrier element is not an error and yields null. A carrier element with no
        /// code, or with a code the lookup cannot find, is reported as an error.
        /// </summary>
        private IOceanCarrierLookup MapOceanCarrier(oceanCarrier carrier, IList<string> errors)
        {
            if (carrier == null)
            {
                return null;
            }

            // Single quotes are doubled before the code is placed inside the quoted filter. For
            // example, O'X becomes [Code] = 'O''X', so the quote stays part of the value.
            var oceanCarrier = string.IsNullOrEmpty(carrier.carrierCode)
                                            ? null
                                            : m_LookupService.GetSingleLookup<IOceanCarrierLookup>(string.Format("[Code] = '{0}'", carrier.carrierCode.Replace("'", "''")));

            if (oceanCarrier == null)
            {
                errors.Add(string.Format("Provided Ocean Carrier Code is invalid, unable to match on:[{0}].", carrier.carrierCode));

            }
            return oceanCarrier;
        }

        #endregion
    }
}
