/*
 * Turns parts of an incoming consolidation request into domain lookup entities for derived
 * classes: parties, UN locations, consolidation types, transport modes, countries and sheds. Each
 * protected method returns null without an error when its input is absent. Otherwise it queries
 * the lookup service with a filter string and appends a message to the caller's errors list when
 * nothing matches. Callers can pass one list through several calls and inspect it afterwards. The
 * lookup service, entity provider and container come from the constructor, which also resolves the
 * service client factory once for every account mapper.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Api.Common;
using CYRETIX.Sequoia.Api.Common.Domain;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client;
using Microsoft.Practices.Unity;
using Constants = CYRETIX.Sequoia.Api.Common.Constants;
using IUnityContainer = Microsoft.Practices.Unity.IUnityContainer;

namespace CYRETIX.Sequoia.Api.Services.Requests.Consolidation
{
    public class ConsolidationMapperBase
    {
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IUnityContainer m_Container;
        /// <summary>
        /// Maps two-letter consolidation codes to the description text used to find the lookup.
        /// Only these four codes can succeed in MapConsolidationType; for example "OE" becomes the
        /// filter Description = 'Ocean Export'.
        /// </summary>
        private readonly Dictionary<string, string> m_ConsolidationTypes;
        private readonly IServiceClientFactory m_ServiceClientFactory;

        public ConsolidationMapperBase(ISequoiaEntityLookupService lookupService, IDomainEntitiesProvider domainEntitiesProvider, IUnityContainer container)
        {
            m_LookupService = lookupService;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_Container = container;
            // Resolved from the container rather than passed in, so the container needs a
            // registration for IServiceClientFactory before this constructor runs.
            m_ServiceClientFactory = m_Container.Resolve<IServiceClientFactory>();

            m_ConsolidationTypes = new Dictionary<string, string>
            {
                { "AE", "Air Export" },
                { "OE", "Ocean Export" },
                { "RE", "Road Export" },
                { "RI", "Road Import" }
            };
        }

        protected IAccount MapParty(account party, IList<string> errors)
        {
            if (party == null)
            {
                return null;
            }

            // A new account mapper is built on each call, and it reports its problems into the
            // same errors list the caller passed in.
            var mapper = new MapperFactory.AccountMaintenance(m_DomainEntitiesProvider, m_LookupService, m_Container, m_ServiceClientFactory);

            return mapper.GetPopulatedAccount(party, errors);
        }

        protected IUnLocationLookup MapLocation(unLocation unLocation, IList<string> errors)
        {
            // A missing location or an empty port code means "not supplied": the result is null
            // and no error is recorded.
            if (unLocation == null || string.IsNullOrEmpty(unLocation.portCode))
            {
                return null;
            }
            // IATA ports are matched on IataPortCode; every other port type is matched on Code.
            var location = unLocation.portType == PortType.IATA ?
                m_LookupService.GetSingleLookup<IUnLocationLookup>(String.Format("IataPortCode = '{0}'", EscapeQueryValue(unLocation.portCode))) :
                m_LookupService.GetSingleLookup<IUnLocationLookup>(String.Format("Code = '{0}'", EscapeQueryValue(unLocation.portCode)));

            if (location == null)
            {
                errors.Add(String.Format("Provided UnLocation is invalid, unable to match on Port Code:[{0}].", unLocation.portCode));
            }
            return location;
        }

        protected IConsolidationTypeLookup MapConsolidationType(string consolidationType, IList<string> errors)
        {
            string serviceTitle;
            // An unknown code skips the query entirely, so an unknown code and a known code with
            // no lookup row produce the same error. The title comes from the fixed table, not from
            // request input.
            var consolidationTypeLookup = m_ConsolidationTypes.TryGetValue(consolidationType, out serviceTitle)
                                          ? m_LookupService.GetSingleLookup<IConsolidationTypeLookup>(String.Format("Description = '{0}'", serviceTitle))
                                          : null;
            if (consolidationTypeLookup == null)
            {
                errors.Add(String.Format("Provided Consolidation Type is invalid, unable to match on:[{0}].", consolidationType));
            }
            return consolidationTypeLookup;
        }

        protected ITransportModeLookup MapTransportMode(transportMode modeOfTransport, IList<string> errors)
        {
            if (modeOfTransport == null || string.IsNullOrEmpty(modeOfTransport.modeOfTransportCode))
            {
                return null;
            }
            var transportModeLookup = m_LookupService.GetSingleLookup<ITransportModeLookup>(String.Format("[Code]='{0}'", EscapeQueryValue(modeOfTransport.modeOfTransportCode)));
            if (transportModeLookup == null)
            {
                errors.Add(String.Format("Provided Transport Mode is invalid, unable to match on:[{0}].", modeOfTransport.modeOfTransportCode));
            }
            return transportModeLookup;
        }

        protected ICountryLookup MapCountry(country country, IList<string> errors)
        {
            if (country == null || string.IsNullOrEmpty(country.code))
            {
                return null;
            }
            var countryLookup = m_LookupService.GetSingleLookup<ICountryLookup>(String.Format("[IsoCode]='{0}'", EscapeQueryValue(country.code)));
            if (countryLookup == null)
            {
                errors.Add(String.Format("Provided Country Code is invalid, unable to match on:[{0}].", country.code));
            }
            return countryLookup;
        }

        protected IShedLookup MapShed(shed shed, IList<string> errors)
        {
            // A shed needs both a code and a location; if either is empty it counts as not
            // supplied and returns null with no error.
            if (shed == null || string.IsNullOrEmpty(shed.shedCode) || string.IsNullOrEmpty(shed.shedLocation))
            {
                return null;
            }
            // The shed location is always matched as an IATA port code; the null-conditional
            // yields a null Guid when no location is found.
            Guid? locationId = m_LookupService.GetSingleLookup<IUnLocationLookup>(String.Format("IataPortCode = '{0}'", EscapeQueryValue(shed.shedLocation)))?.Id;
            if (!locationId.HasValue)
            {
                errors.Add(String.Format("Provided Shed Location is invalid, unable to match on:[{0}]", shed.shedLocation));
                // Returns early so the shed query never runs without a location id.
                return null;
            }
            // The shed code is matched only within the resolved location, so the same code
            // registered at another location does not match.
            var shedLookup = m_LookupService.GetSingleLookup<IShedLookup>(String.Format("[Code] ='{0}' AND [UnLocationID] ='{1}'", EscapeQueryValue(shed.shedCode), locationId));
            if (shedLookup == null)
            {
                errors.Add(String.Format("Provided Shed Code is invalid, unable to match on:[{0}].", shed.shedCode));
            }
            return shedLookup;
        }

        /// <summary>
        /// Doubles single quotes so a value stays inside its quoted filter literal, e.g. O'Hare
        /// becomes O''Hare; null stays null, which String.Format renders as empty text.
        /// </summary>
        private static string EscapeQueryValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
