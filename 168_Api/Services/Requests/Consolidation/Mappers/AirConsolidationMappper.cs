/*
 * Turns an air consolidation XML payload into an IConsolidation domain entity, either by creating
 * a new one or by overwriting fields on an existing one. Both public entry points first require
 * the payload's Item to be an airConsolidation. They then fill the fields shared by every
 * consolidation through helpers such as MapLocation and MapParty, and hand the air-specific fields
 * to MapItem. The mapping methods here report lookup failures by adding messages to the caller's
 * error list instead of throwing, so a returned entity can still be incomplete and the caller must
 * check that list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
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
    public class AirConsolidationMapper : ConsolidationMapperBase, IConsolidationMapper
    {
        /// <summary>
        /// One logger is shared by all instances and named after the declaring type, which is found
        /// through reflection when the type is initialised.
        /// </summary>
        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly ISequoiaEntityLookupService m_EntityLookupService;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// Translates the category codes accepted in the payload into the Description text used to
        /// find the matching category lookup. Keys use the default case-sensitive comparer, so a
        /// code such as "mawb" has no entry and MapCategory reports it as invalid.
        /// </summary>
        private readonly Dictionary<string, string> m_ConsolidationCategories;

        public AirConsolidationMapper(ISequoiaEntityLookupService lookupService, IDomainEntitiesProvider domainEntitiesProvider, IUnityContainer container)
            : base(lookupService, domainEntitiesProvider, container)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_EntityLookupService = lookupService;
            m_ConsolidationCategories = new Dictionary<string, string>
                {
                    { "MAWB", "Master air waybill" },
                    { "CLAWB", "Co-load master house air waybill" },
                };
        }

        #region IConsolidationMapper implememtation
        /// <summary>
        /// Creates a new Consolidation object and populates it with data from the XML payload
        /// </summary>
        /// <param name="consolidation">The XML consolidation object</param>
        /// <param name="mappingErrors">A list of errors that may have occured in the process</param>
        /// <returns>The populated domain object</returns>
        public IConsolidation MapConsolidation(CYRETIX.Sequoia.Api.Common.Domain.consolidation consolidation, IList<string> mappingErrors)
        {
            // The payload's Item carries the mode-specific part of the consolidation. If it is not
            // an air item, this mapper was given the wrong payload, so nothing is created and null
            // is returned along with an error.
            var airConsolidationType = consolidation.Item as CYRETIX.Sequoia.Api.Common.Domain.airConsolidation;
            if (airConsolidationType == null)
            {
                Logger.Warn(x => x.Message("Unable to to cast {0} to type airConsolidation", consolidation.Item.GetType().Name));
                mappingErrors.Add(string.Format("Consolidation type {0} in XML payload is incorrect for Air Export consolidation.", consolidation.Item.GetType().Name));
                return null;
            }

            // The common fields are filled first on this new entity, then MapItem adds the
            // air-specific ones.
            var consolidationToMapTo = m_DomainEntitiesProvider.CreateSequoiaEntity<IConsolidation>();

            consolidationToMapTo.ConsolidationType = MapConsolidationType(consolidation.consolidationType, mappingErrors);
            // A missing or empty reference is stored as an empty string rather than null.
            consolidationToMapTo.InternalReference = string.IsNullOrEmpty(consolidation.reference) ? string.Empty : consolidation.reference;

            consolidationToMapTo.OriginUnLocation = MapLocation(consolidation.originPort, mappingErrors);
            consolidationToMapTo.DestinationUnLocation = MapLocation(consolidation.destinationPort, mappingErrors);
            consolidationToMapTo.ConsignorAccount = MapParty(consolidation.consignor, mappingErrors);
            consolidationToMapTo.ConsigneeAccount = MapParty(consolidation.consignee, mappingErrors);

            consolidationToMapTo.Notes = consolidation.notes;

            // MapItem is shared with UpdateConsolidation, so the create and amend paths apply
            // identical air-specific rules.
            MapItem(consolidationToMapTo, airConsolidationType, mappingErrors);

            return consolidationToMapTo;
        }

        /// <summary>
        /// Maps the customisable element of the consolidation object
        /// with the payload data
        /// </summary>
        /// <param name="consolidation">The domain object to map to</param>
        /// <param name="airConsolidation">The XML object to map from</param>
        /// <param name="mappingErrors">A list of errors that may have occured in the process</param>
        private void MapItem(IConsolidation consolidation, airConsolidation airConsolidation, IList<string> mappingErrors)
        {
            //AirExport specific fields
            consolidation.ConsolidationCategory = MapCategory(airConsolidation.category, mappingErrors);
            // This is null unless both the prefix and the master number are present; see
            // MapMasterDocument.
            consolidation.MasterDocument = MapMasterDocument(airConsolidation);
            consolidation.HouseDocument = airConsolidation.awbHouse;
            consolidation.AirCarrier = MapAirCarrier(airConsolidation.airCarrier, mappingErrors);
            consolidation.TransportIdentity = airConsolidation.flightNumber;
            // An unspecified flight date yields null, which on an amendment clears a previously
            // stored date.
            consolidation.DepartureDate = MapFlightDate(airConsolidation);
            consolidation.MasterUcr = airConsolidation.masterUcr;
            // Unlike the dates, the weight is written only when it is specified, so on an
            // amendment an omitted weight keeps the old value instead of being cleared.
            MapMaximumGrossWeight(consolidation, airConsolidation);
            consolidation.CloseOutDateTime = MapCloseOutDate(airConsolidation);
            // The delivery leg uses the same location helper as the origin and destination ports,
            // with errors going to the same list.
            consolidation.DeliveryDestinationUnLocation = MapLocation(airConsolidation.deliveryDestinationPort, mappingErrors);
            consolidation.DeliveryTransportCountry = MapCountry(airConsolidation.deliveryTransportCountry, mappingErrors);
            consolidation.DeliveryDestinationShed = MapShed(airConsolidation.deliveryDestinationShed, mappingErrors);
            consolidation.DeliveryTransportMode = MapTransportMode(airConsolidation.deliveryTransportMode, mappingErrors);
            consolidation.DeliveryTransportIdentity = airConsolidation.deliveryTransportIdentity;
            consolidation.DeliveryDestinationDate = MapDeliveryDestinationDate(airConsolidation);

        }

        /// <summary>
        /// Update the consolidation data with data from the XML payload
        /// </summary>
        /// <param name="consolidation">The amended consolidation data</param>
        /// <param name="consolidationToUpdate">The domain object to update with data in the amended consolidation data</param>
        /// <param name="errors">A list of errors that may have occured in the process</param>
        /// <returns>The updated consolidation</returns>
        public IConsolidation UpdateConsolidation(consolidationAmendment consolidation, IConsolidation consolidationToUpdate, IList<string> errors)
        {
            // This check runs before anything is written, so on failure the entity passed in is
            // left untouched and null is returned.
            var airConsolidation = consolidation.Item as CYRETIX.Sequoia.Api.Common.Domain.airConsolidation;
            if (airConsolidation == null)
            {
                Logger.Warn(x => x.Message("Unable to to cast {0} to type airConsolidation", consolidation.Item.GetType().Name));
                errors.Add(string.Format("Consolidation type {0} in XML payload is incorrect for Air Export consolidation.", consolidation.Item.GetType().Name));
                return null;
            }

            // ConsolidationType is not changed on amendment; the references, route, parties, notes
            // and the air fields from MapItem are overwritten.
            consolidationToUpdate.InternalReference = consolidation.internalReference ?? string.Empty;

            consolidationToUpdate.OriginUnLocation = MapLocation(consolidation.originPort, errors);
            consolidationToUpdate.DestinationUnLocation = MapLocation(consolidation.destinationPort, errors);
            consolidationToUpdate.ConsignorAccount = MapParty(consolidation.consignor, errors);
            consolidationToUpdate.ConsigneeAccount = MapParty(consolidation.consignee, errors);

            // Notes are overwritten even when the amendment sends none.
            consolidationToUpdate.Notes = consolidation.notes;

            MapItem(consolidationToUpdate, airConsolidation, errors);

            return consolidationToUpdate;
        }

        private DateTime? MapCloseOutDate(airConsolidation airConsolidation)
        {
            // The XML Specified flag tells whether the date was present. Without that flag, an
            // absent value-type field would hold its default value rather than null.
            return !airConsolidation.closeOutDateTimeSpecified ? (DateTime?)null : airConsolidation.closeOutDateTime;
        }

        private DateTime? MapFlightDate(airConsolidation airConsolidation)
        {
            return !airConsolidation.flightDateSpecified ? (DateTime?)null : airConsolidation.flightDate;
        }

        private DateTime? MapDeliveryDestinationDate(airConsolidation airConsolidation)
        {
            return !airConsolidation.deliveryDestinationDateSpecified ? (DateTime?)null : airConsolidation.deliveryDestinationDate;
        }

        private void MapMaximumGrossWeight(IConsolidation domainToMapTo, airConsolidation airConsolidationType)
        {
            if (!airConsolidationType.maxGrossWeightSpecified)
            {
                return;
            }

            domainToMapTo.MaximumGrossWeight = Convert.ToDecimal(airConsolidationType.maxGrossWeight);
        }

        private IAirCarrierLookup MapAirCarrier(airCarrier airCarrier, IList<string> mappingErrors)
        {
            // A missing carrier or a blank code is treated as not supplied, so no error is
            // recorded.
            if (airCarrier == null || string.IsNullOrEmpty(airCarrier.carrierCode))
            {
                return null;
            }

            // Single quotes are doubled before the filter text is built, so a code such as O'K
            // becomes 'O''K' and stays one quoted literal.
            var mappedAirCarrier = m_EntityLookupService.GetSingleLookup<IAirCarrierLookup>(string.Format("Code = '{0}'", airCarrier.carrierCode.Replace("'", "''")));
            if (mappedAirCarrier == null)
            {
                // The error is recorded, but the null result is still returned and assigned to
                // AirCarrier.
                mappingErrors.Add(string.Format("Provided Carrier is invalid, unable to match on:[{0}].", airCarrier.carrierCode));
            }

            return mappedAirCarrier;
        }

        private String MapMasterDocument(airConsolidation airConsolidationType)
        {
            // For example, prefix 123 and master 45678901 give 123-45678901.
            if (string.IsNullOrEmpty(airConsolidationType.awbPrefix) || string.IsNullOrEmpty(airConsolidationType.awbMaster))
            {
                //dont have both awbPrefix and awbMaster specified so the xsd allowed a null here
                return null;
            }

            //we should mash the details together before mapping
            return airConsolidationType.awbPrefix + "-" + airConsolidationType.awbMaster;
        }

        /// <summary>
        /// Maps the Category element of the XML payload and returns an ConsolidationCategoryLookup
        /// </summary>
        /// <param name="categoryToMap">Category represented as a string from the XML payload</param>
        /// <param name="mappingErrors">An error list to update if an error occurs</param>
        /// <returns>The Category</returns>
        private IConsolidationCategoryLookup MapCategory(string categoryToMap, IList<string> mappingErrors)
        {
            // An empty category is logged but not added to the error list.
            if (string.IsNullOrEmpty(categoryToMap))
            {
                Logger.Warn(x => x.Message("Category should not be null. Schema validation should have prevented this"));
                return null;
            }

            string dbCategory;
            // A known code such as CLAWB is first translated to its description, which then
            // becomes the lookup filter. An unknown code skips the lookup, yields null and is
            // reported below.
            var mappedCategory = m_ConsolidationCategories.TryGetValue(categoryToMap, out dbCategory) ?
                m_EntityLookupService.GetSingleLookup<IConsolidationCategoryLookup>(string.Format("Description = '{0}'", dbCategory)) :
                null;

            if (mappedCategory == null)
            {
                mappingErrors.Add(string.Format("Provided Consolidation Category is invalid, unable to match on:[{0}].", categoryToMap));
            }
            return mappedCategory;
        }
        #endregion
    }
}
