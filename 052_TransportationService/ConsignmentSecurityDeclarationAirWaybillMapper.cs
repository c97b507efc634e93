/*
 * Copies a consignment security declaration onto an air waybill's FWB data as a flat list of
 * regulatory control information entries. The entry method turns the waybill's parent into an
 * entity identifier and fetches the declaration through the data provider. It stops early if there
 * is no declaration or it has no regulated agent. Otherwise it makes sure the FwbData hierarchy
 * exists, then runs a fixed sequence of Map methods. Each Map method appends zero or more entries
 * to the same RegulatoryControlInformation list, so the call order sets the entry order. Country
 * lookups are cached per mapper instance and reused across calls.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.TransportationService.ConsignmentSecurityDeclaration;

namespace CYRETIX.Sequoia.TransportationService
{
    internal class ConsignmentSecurityDeclarationAirWaybillMapper
    {
        private readonly IConsignmentSecurityDeclarationProvider m_DataProvider;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ISequoiaEntityLookupService m_LookupService;
        /// <summary>
        /// Cache of country lookups keyed by the upper-cased ISO code that GetCountryByCode builds.
        /// Only countries that were found are stored, so an unknown code goes back to the lookup
        /// service every time. The cache lasts as long as this mapper instance.
        /// </summary>
        private readonly IDictionary<string, ICountryLookup> m_ResolvedCountries = new Dictionary<string, ICountryLookup>();

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        internal ConsignmentSecurityDeclarationAirWaybillMapper(IConsignmentSecurityDeclarationProvider dataProvider, IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService)
        {
            m_DataProvider = dataProvider;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_LookupService = lookupService;
        }

        internal void MapConsignmentSecurityDeclarationDataToAirWaybill(IAirWaybillHeader airWaybillHeader, ICredential userCredential)
        {
            if (airWaybillHeader.Parent == null)
            {
                Logger.Debug(x => x.Message("AirWaybill has no parent therefore unable to retrieve CSD data"));
                return;
            }

            // The parent may already be an identifier. If not, the domain provider builds one, and
            // its EntityType is set to the parent's runtime type name, which the provider query
            // and the debug message then use.
            var parentIdentifier = airWaybillHeader.Parent as IEntityIdentifier;

            if (parentIdentifier == null)
            {
                parentIdentifier = m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(airWaybillHeader.Parent);
                 parentIdentifier.EntityType = airWaybillHeader.Parent.GetType().Name;
            }



            var consignmentSecurityDeclaration = m_DataProvider.GetConsignmentSecurityDeclaration(parentIdentifier, userCredential);

            // The null-conditional covers both cases: no declaration at all, and a declaration
            // without a regulated agent. Either one ends the mapping before anything is created on
            // the header.
            if (consignmentSecurityDeclaration?.RegulatedAgent == null)
            {
                Logger.Debug(x => x.Message(string.Format("No CSD with Regulated Agent related to {0} with ID {1}", parentIdentifier.EntityType, parentIdentifier.Id)));
                return;
            }

            // This must run before every Map step, because each of them calls Add on
            // FwbData.OtherControlInformationFwbData.RegulatoryControlInformation without checking
            // any level for null.
            IntialiseAirWaybillFwbDataHierarchy(airWaybillHeader);

            // The order of these calls fixes the order of entries: issuing agent, other agents,
            // receiving known consignor, exemption, screening methods, issuer and issue date,
            // security status, then additional security text.
            MapIssuingRegulatedEntity(airWaybillHeader, consignmentSecurityDeclaration);

            MapOtherRegulatedEntities(airWaybillHeader, consignmentSecurityDeclaration);

            MapReceivingRegulatedEntity(airWaybillHeader, consignmentSecurityDeclaration);

            MapExemptions(airWaybillHeader, consignmentSecurityDeclaration);

            MapScreeningMethods(airWaybillHeader, consignmentSecurityDeclaration);

            MapIssuingAuthority(airWaybillHeader, consignmentSecurityDeclaration);

            MapSecurityStatus(airWaybillHeader, consignmentSecurityDeclaration);

            MapAdditionalSecurity(airWaybillHeader, consignmentSecurityDeclaration);
        }

        /// <summary>
        /// Creates only the levels that are missing, so an existing FwbData and any entries already
        /// in the list are kept. New entries are appended after them, which means mapping the same
        /// header twice adds the entries again.
        /// </summary>
        private void IntialiseAirWaybillFwbDataHierarchy(IAirWaybillHeader airWaybillHeader)
        {
            if (airWaybillHeader.FwbData == null)
            {
                airWaybillHeader.FwbData = m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbData>(); 
            }

            if (airWaybillHeader.FwbData.OtherControlInformationFwbData == null)
            {
                airWaybillHeader.FwbData.OtherControlInformationFwbData = m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbOtherControlInformation>();
            }

            if (airWaybillHeader.FwbData.OtherControlInformationFwbData.RegulatoryControlInformation == null)
            {
                airWaybillHeader.FwbData.OtherControlInformationFwbData.RegulatoryControlInformation = new List<IFwbRegulatoryControlInformation>();
            }
        }

        /// <summary>
        /// The issuing agent is tagged "ISS". If AreRegulatedAgentPropertiesNulls rejects it, a
        /// warning is logged and neither the entity entry nor its expiry entry is added. The later
        /// mapping steps still run.
        /// </summary>
        private void MapIssuingRegulatedEntity(IAirWaybillHeader airWaybillHeader, IConsignmentSecurityDeclaration consignmentSecurityDeclaration)
        {
            if (AreRegulatedAgentPropertiesNulls(consignmentSecurityDeclaration.RegulatedAgent))
            {
                Logger.Warn(x => x.Message("Issuing Regulated Agent is not configured..."));
                return;
            }

            Logger.Debug(x => x.Message("Mapping Regulated Agent..."));

            airWaybillHeader.FwbData.OtherControlInformationFwbData.RegulatoryControlInformation.Add(CreateRegulatedEntity(consignmentSecurityDeclaration.RegulatedAgent, "ISS"));

            var regulatedEntityExpiryDate = CreateRegulatedEntityExpiryDate(consignmentSecurityDeclaration.RegulatedAgent);

            if (regulatedEntityExpiryDate != null)
            {
                airWaybillHeader.FwbData.OtherControlInformationFwbData.RegulatoryControlInformation.Add(regulatedEntityExpiryDate);
            }
        }

        /// <summary>
        /// Each other agent adds an "OSS" entity entry, followed directly by its own expiry entry
        /// unless its category is AO. Unlike the issuing agent, these agents are not passed through
        /// AreRegulatedAgentPropertiesNulls.
        /// </summary>
        private void MapOtherRegulatedEntities(IAirWaybillHeader airWaybillHeader, IConsignmentSecurityDeclaration consignmentSecurityDeclaration)
        {
            if (consignmentSecurityDeclaration.OtherRegulatedAgents == null)
            {
                return;
            }

            Logger.Debug(x => x.Message(string.Format("Mapping {0} other Regulated Entities", consignmentSecurityDeclaration.OtherRegulatedAgents.Count)));

            foreach (var otherRegulatedEntity in consignmentSecurityDeclaration.OtherRegulatedAgents)
            {
                Logger.Debug(x => x.Message("Mapping other Regulated Entity..."));

                airWaybillHeader.FwbData.OtherControlInformationFwbData.RegulatoryControlInformation.Add(CreateRegulatedEntity(otherRegulatedEntity, "OSS"));

                var regulatedEntityExpiryDate = CreateRegulatedEntityExpiryDate(otherRegulatedEntity);

                if (regulatedEntityExpiryDate != null)
                {
                    airWaybillHeader.FwbData.OtherControlInformationFwbData.RegulatoryControlInformation.Add(regulatedEntityExpiryDate);
                }
            }
        }

        private void MapReceivingRegulatedEntity(IAirWaybillHeader airWaybillHeader, IConsignmentSecurityDeclaration consignmentSecurityDeclaration)
        {
            // Only a received-from agent whose category code is exactly "KC" is mapped; Equals
            // here is case-sensitive. Its entity entry gets an empty InformationIdentifier instead
            // of "ISS" or "OSS".
            if (consignmentSecurityDeclaration.ReceivedFromRegulatedAgent == null || !consignmentSecurityDeclaration.ReceivedFromRegulatedAgent.RegulatedEntityCategory.Code.Equals("KC"))
            {
                return;
            }

            Logger.Debug(x => x.Message("Mapping receiving Known Consignor..."));

            airWaybillHeader.FwbData.OtherControlInformationFwbData.RegulatoryControlInformation.Add(CreateRegulatedEntity(consignmentSecurityDeclaration.ReceivedFromRegulatedAgent, string.Empty));

            var regulatedEntityExpiryDate = CreateRegulatedEntityExpiryDate(consignmentSecurityDeclaration.ReceivedFromRegulatedAgent);

            if (regulatedEntityExpiryDate != null)
            {
                airWaybillHeader.FwbData.OtherControlInformationFwbData.RegulatoryControlInformation.Add(regulatedEntityExpiryDate);
            }
        }

        /// <summary>
        /// An exemption becomes one entry with control identifier "L", carrying the exemption code
        /// unchanged.
        /// </summary>
        private void MapExemptions(IAirWaybillHeader airWaybillHeader, IConsignmentSecurityDeclaration consignmentSecurityDeclaration)
        {
            if (consignmentSecurityDeclaration.ExemptionCode == null)
            {
                return;
            }

            Logger.Debug(x => x.Message("Creating exemption details object..."));

            var exemptionDetails = m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbRegulatoryControlInformation>();

            exemptionDetails.ControlInformationIdentifier = "L";

            exemptionDetails.RegulatoryControlInformationIdentifier = consignmentSecurityDeclaration.ExemptionCode.Code;

            airWaybillHeader.FwbData.OtherControlInformationFwbData.RegulatoryControlInformation.Add(exemptionDetails);
        }

        private void MapScreeningMethods(IAirWaybillHeader airWaybillHeader, IConsignmentSecurityDeclaration consignmentSecurityDeclaration)
        {
            if (consignmentSecurityDeclaration.ScreeningMethods == null)
            {
                return;
            }

            Logger.Debug(x => x.Message(string.Format("Mapping {0} other Screening Methods", consignmentSecurityDeclaration.ScreeningMethods.Count)));

            foreach (var screeningMethod in consignmentSecurityDeclaration.ScreeningMethods)
            {
                var screeningMethodInformation = CreateScreeningMethodInformation(screeningMethod);

                if (screeningMethodInformation != null)
                {
                    airWaybillHeader.FwbData.OtherControlInformationFwbData.RegulatoryControlInformation.Add(screeningMethodInformation);
                }
            }
        }

        private void MapIssuingAuthority(IAirWaybillHeader airWaybillHeader, IConsignmentSecurityDeclaration consignmentSecurityDeclaration)
        {
            // Both the issuer name and the issue date must be present. If either is missing, no
            // "SN" or "SD" entry is written.
            if (string.IsNullOrEmpty(consignmentSecurityDeclaration.IssuedBy) || !consignmentSecurityDeclaration.IssuedOn.HasValue)
            {
                return;
            }

            Logger.Debug(x => x.Message("Creating Security Status issuer object..."));

            var issuer = m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbRegulatoryControlInformation>();

            issuer.ControlInformationIdentifier = "SN";

            issuer.RegulatoryControlInformationIdentifier = consignmentSecurityDeclaration.IssuedBy.ToUpper();

            Logger.Debug(x => x.Message("Creating Security Status issue date object..."));

            var issueDate = m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbRegulatoryControlInformation>();

            issueDate.ControlInformationIdentifier = "SD";

            // The "ddMMMyyHHmm" format has no explicit culture, so the month abbreviation comes
            // from the current culture. The result is then upper-cased, giving a two-digit day,
            // abbreviated month, two-digit year, hour and minute with no separators.
            issueDate.RegulatoryControlInformationIdentifier = consignmentSecurityDeclaration.IssuedOn.Value.ToString("ddMMMyyHHmm").ToUpper();

            // The issuer entry is added before the date entry, so "SN" is always directly followed
            // by "SD".
            airWaybillHeader.FwbData.OtherControlInformationFwbData.RegulatoryControlInformation.Add(issuer);

            airWaybillHeader.FwbData.OtherControlInformationFwbData.RegulatoryControlInformation.Add(issueDate);
        }

        /// <summary>
        /// The security status becomes one "SS" entry carrying the status code as stored, without
        /// upper-casing.
        /// </summary>
        private void MapSecurityStatus(IAirWaybillHeader airWaybillHeader, IConsignmentSecurityDeclaration consignmentSecurityDeclaration)
        {
            if (consignmentSecurityDeclaration.SecurityStatus == null)
            {
                return;
            }

            Logger.Debug(x => x.Message("Creating Security Status object..."));

            var securityStatus = m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbRegulatoryControlInformation>();

            securityStatus.ControlInformationIdentifier = "SS";

            securityStatus.RegulatoryControlInformationIdentifier = consignmentSecurityDeclaration.SecurityStatus.Code;

            airWaybillHeader.FwbData.OtherControlInformationFwbData.RegulatoryControlInformation.Add(securityStatus);
        }

        /// <summary>
        /// Long free text is split into pieces of at most 35 characters, and each piece becomes its
        /// own upper-cased "ST" entry in the original order. For example, 80 characters give
        /// entries of 35, 35 and 10 characters.
        /// </summary>
        private void MapAdditionalSecurity(IAirWaybillHeader airWaybillHeader, IConsignmentSecurityDeclaration consignmentSecurityDeclaration)
        {
            if (string.IsNullOrEmpty(consignmentSecurityDeclaration.AdditionalSecurityInformation))
            {
                return;
            }

            Logger.Debug(x => x.Message("Splitting additional security information into 35 character chunks..."));

            // ToArray forces the lazy split to run once, before any entries are created.
            var additionalSecurityInformationChunks = SplitStringIntoChunks(consignmentSecurityDeclaration.AdditionalSecurityInformation, 35).ToArray();

            foreach (var additionalSecurityInformationData in additionalSecurityInformationChunks)
            {
                Logger.Debug(x => x.Message(string.Format("Creating additional security information object for '{0}'", additionalSecurityInformationData)));

                var additionalSecurityInformation = m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbRegulatoryControlInformation>();

                additionalSecurityInformation.ControlInformationIdentifier = "ST";

                additionalSecurityInformation.RegulatoryControlInformationIdentifier = additionalSecurityInformationData.ToUpper();

                airWaybillHeader.FwbData.OtherControlInformationFwbData.RegulatoryControlInformation.Add(additionalSecurityInformation);
            }
        }

        /// <summary>
        /// A lazy iterator that steps through the string in maxChunkSize steps. Math.Min shortens
        /// the last chunk so Substring never reads past the end. An empty string yields no chunks.
        /// maxChunkSize must be positive, or the index never advances.
        /// </summary>
        private IEnumerable<string> SplitStringIntoChunks(string stringToSplit, int maxChunkSize)
        {
            for (var stringIndex = 0; stringIndex < stringToSplit.Length; stringIndex += maxChunkSize)
            {
                yield return stringToSplit.Substring(stringIndex, Math.Min(maxChunkSize, stringToSplit.Length - stringIndex));
            }
        }

        /// <summary>
        /// Builds one entity entry. The country is resolved through the cache, and the Identity is
        /// upper-cased. The category code is mapped to a control identifier: RA to "RA", KC to
        /// "KC", AO to "RC". Any other code leaves ControlInformationIdentifier unset. Callers pass
        /// "ISS", "OSS" or an empty string as the information identifier.
        /// </summary>
        private IFwbRegulatoryControlInformation CreateRegulatedEntity(IRegulatedAgent regulatedEntity, string informationIdentifier)
        {
            Logger.Debug(x => x.Message(string.Format("Creating Regulated Entity object {0} for {1} {2}", informationIdentifier, regulatedEntity.RegulatedEntityCategory.Code, regulatedEntity.Identity)));

            var regulatedEntityObject = m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbRegulatoryControlInformation>();

            regulatedEntityObject.Country = GetCountryByCode(regulatedEntity.Country);

            regulatedEntityObject.InformationIdentifier = informationIdentifier;

            switch (regulatedEntity.RegulatedEntityCategory.Code)
            {
                case "RA":
                    regulatedEntityObject.ControlInformationIdentifier = "RA";
                    break;
                case "KC":
                    regulatedEntityObject.ControlInformationIdentifier = "KC";
                    break;
                case "AO":
                    regulatedEntityObject.ControlInformationIdentifier = "RC";
                    break;
            }

            regulatedEntityObject.RegulatoryControlInformationIdentifier = regulatedEntity.Identity.ToUpper();

            return regulatedEntityObject;
        }

        private IFwbRegulatoryControlInformation CreateRegulatedEntityExpiryDate(IRegulatedAgent regulatedEntity)
        {
            // AO agents get no expiry entry; callers check for this null and skip the Add.
            if (regulatedEntity.RegulatedEntityCategory.Code.Equals("AO"))
            {
                return null;
            }

            Logger.Debug(x => x.Message(string.Format("Creating Regulated Entity expiry date object for {0} {1}", regulatedEntity.RegulatedEntityCategory.Code, regulatedEntity.Identity)));

            var regulatedEntityExpiryDate = m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbRegulatoryControlInformation>();

            regulatedEntityExpiryDate.ControlInformationIdentifier = "ED";

            // The expiry is written as month and two-digit year under "ED". For example, month 7
            // and a year ending in 25 give "0725".
            regulatedEntityExpiryDate.RegulatoryControlInformationIdentifier = GetMonthYearString(regulatedEntity.ExpiryDate);

            return regulatedEntityExpiryDate;
        }

        /// <summary>
        /// Returns null for a missing code without consulting the cache or the service. Results are
        /// cached only when the lookup finds a country.
        /// </summary>
        private ICountryLookup GetCountryByCode(string countryCode)
        {
            if (string.IsNullOrEmpty(countryCode))
            {
                return null;
            }

            // "UK" in any letter case is treated as "GB". Every other code is upper-cased, so "gb"
            // and "GB" share one cache key.
            var countryIsoCode = countryCode.Equals("UK", StringComparison.InvariantCultureIgnoreCase) ? "GB" : countryCode.ToUpper();

            if (m_ResolvedCountries.ContainsKey(countryIsoCode))
            {
                return m_ResolvedCountries[countryIsoCode];
            }

            // Single quotes are doubled before the code is placed inside the quoted filter
            // expression. This keeps a quote in the code from ending the string literal early.
            var country = m_LookupService.GetSingleLookup<ICountryLookup>(string.Format("IsoCode = '{0}'", countryIsoCode.Replace("'", "''")));

            if (country != null)
            {
                m_ResolvedCountries.Add(countryIsoCode, country);
            }

            return country;
        }

        private string GetMonthYearString(DateTime dateTime)
        {
            // The "00" format zero-pads the month to two digits, and "yy" keeps only the last two
            // digits of the year. The result is always four characters.
            return string.Format("{0}{1}", dateTime.Month.ToString("00"), dateTime.ToString("yy"));
        }

        /// <summary>
        /// Returns null when the screening method or its lookup is missing, and MapScreeningMethods
        /// then skips it. Entries use control identifier "SM".
        /// </summary>
        private IFwbRegulatoryControlInformation CreateScreeningMethodInformation(IScreeningMethod screeningMethod)
        {
            if (screeningMethod?.ScreeningMethodLookup == null)
            {
                return null;
            }

            Logger.Debug(x => x.Message(string.Format("Creating Screening Method object for {0}", screeningMethod.ScreeningMethodLookup.Code)));

            var screeningMethodObject = m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbRegulatoryControlInformation>();

            screeningMethodObject.ControlInformationIdentifier = "SM";

            // With no other-method text, the value is just the lookup code. With other-method
            // text, it is "CODE-TEXT", and only the added text is upper-cased; the lookup code is
            // used as stored.
            screeningMethodObject.RegulatoryControlInformationIdentifier = string.IsNullOrEmpty(screeningMethod.OtherScreeningMethod)
                                                                               ? screeningMethod.ScreeningMethodLookup.Code
                                                                               : string.Format("{0}-{1}", screeningMethod.ScreeningMethodLookup.Code, screeningMethod.OtherScreeningMethod.ToUpper());

            return screeningMethodObject;
        }

        /// <summary>
        /// Returns true, meaning the agent is not usable, when the agent is null, its Id is
        /// Guid.Empty, its category or category code is missing, its Country is empty, or its
        /// Identity is empty. Only the issuing agent is checked here.
        /// </summary>
        private bool AreRegulatedAgentPropertiesNulls(IRegulatedAgent regulatedAgent)
        {
            if (regulatedAgent == null)
            {
                return true;
            }

            if (regulatedAgent.Id != Guid.Empty && regulatedAgent.RegulatedEntityCategory != null && !string.IsNullOrEmpty(regulatedAgent.RegulatedEntityCategory.Code) &&
                !string.IsNullOrEmpty(regulatedAgent.Country) && !string.IsNullOrEmpty(regulatedAgent.ExpiryDate.ToString(CultureInfo.InvariantCulture)))
            {
                // Reached only when every other check has passed, so the result now depends on
                // Identity alone.
                return string.IsNullOrEmpty(regulatedAgent.Identity);
            }

            return true;
        }
    }
}
