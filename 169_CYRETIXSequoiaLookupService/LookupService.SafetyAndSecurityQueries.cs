/*
 * Part of LookupService that answers lookup requests for safety-and-security reference data. Three
 * methods share one pattern: with no query text they return every entry from
 * m_LookupsDataProvider, and otherwise they pass the query text to that provider's overload taking
 * a string. The other two methods ignore their request and read from m_HeliosLookupsDataProvider,
 * one of them dropping entries by date. The methods share only the two providers and Logger, and
 * none depends on another being called first.
 */
using System;
using System.Linq;
using CYRETIX.Sequoia.Service.Contracts.LookupService.DataContracts;

namespace CYRETIX.Sequoia.LookupService
{
    public partial class LookupService
    {
        private GetSafetyAndSecurityDeclarationStatusLookupsResponse GetSafetyAndSecurityDeclarationStatusLookups2(GetSafetyAndSecurityDeclarationStatusLookupsRequest request)
        {
            Logger.Debug("Querying for GetSafetyAndSecurityDeclarationStatusLookups");

            // A missing Query and an empty QueryValue both mean "return all". A null request is
            // not checked and throws here.
            if (request.Query == null || string.IsNullOrEmpty(request.Query.QueryValue))
            {
                return new GetSafetyAndSecurityDeclarationStatusLookupsResponse { SafetyAndSecurityDeclarationStatusLookups = m_LookupsDataProvider.GetSafetyAndSecurityDeclarationStatusLookups() };
            }

            // The log calls the text a where clause. This method only hands it unchanged to the
            // provider.
            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
            // The filtering rule for QueryValue lives in the provider overload, not here.
            return new GetSafetyAndSecurityDeclarationStatusLookupsResponse { SafetyAndSecurityDeclarationStatusLookups = m_LookupsDataProvider.GetSafetyAndSecurityDeclarationStatusLookups(request.Query.QueryValue) };
        }

        private GetSafetyAndSecuritySpecificCircumstanceTypeLookupsResponse GetSafetyAndSecuritySpecificCircumstanceTypeLookups2(GetSafetyAndSecuritySpecificCircumstanceTypeLookupsRequest request)
        {
            Logger.Debug("Querying for SafetyAndSecuritySpecificCircumstanceTypeLookups");

            // Same rule as the declaration-status lookup: no query text returns the full list.
            if (request.Query == null || string.IsNullOrEmpty(request.Query.QueryValue))
            {
                return new GetSafetyAndSecuritySpecificCircumstanceTypeLookupsResponse { SafetyAndSecuritySpecificCircumstanceTypeLookups = m_LookupsDataProvider.GetSafetyAndSecuritySpecificCircumstanceTypeLookups() };
            }

            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
            return new GetSafetyAndSecuritySpecificCircumstanceTypeLookupsResponse { SafetyAndSecuritySpecificCircumstanceTypeLookups = m_LookupsDataProvider.GetSafetyAndSecuritySpecificCircumstanceTypeLookups(request.Query.QueryValue) };
        }

        private GetSafetyAndSecurityTransportModeLookupsResponse GetSafetyAndSecurityTransportModeLookups2(GetSafetyAndSecurityTransportModeLookupsRequest request)
        {
            Logger.Debug("Querying for GetSafetyAndSecurityTransportModeLookups");

            // Same rule again: an empty or missing query returns every transport mode.
            if (request.Query == null || string.IsNullOrEmpty(request.Query.QueryValue))
            {
                return new GetSafetyAndSecurityTransportModeLookupsResponse { SafetyAndSecurityTransportModeLookups = m_LookupsDataProvider.GetSafetyAndSecurityTransportModeLookups() };
            }

            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
            return new GetSafetyAndSecurityTransportModeLookupsResponse { SafetyAndSecurityTransportModeLookups = m_LookupsDataProvider.GetSafetyAndSecurityTransportModeLookups(request.Query.QueryValue) };
        }

        private GetCtcAuthorisationTypeDestinationLookupsResponse GetCtcAuthorisationTypeDestinationLookups2(GetCtcAuthorisationTypeDestinationLookupsRequest request)
        {
            Logger.Debug("Invoking helios dataprovider GetCtcAuthorisationTypeDestinationLookups");
            // The request is not read, so every caller gets the same list.
            return new GetCtcAuthorisationTypeDestinationLookupsResponse
                       {
                           CtcAuthorisationTypeDestinationLookups =                        
                                m_HeliosLookupsDataProvider                                
                                .GetCtcAuthorisationTypeDestinationLookups()
                                .Where(x => x.ValidFrom < DateTime.Now).ToList()
                       };
        }

        private GetSafetyAndSecurityDeclarationValidationRuleLookupsResponse GetSafetyAndSecurityDeclarationValidationRuleLookups2(
                GetSafetyAndSecurityDeclarationValidationRuleLookupsRequest request)
        {
            Logger.Debug("Invoking helios dataprovider GetSafetyAndSecurityValidationRulesLookups");
            // Unlike the method above, no date filter applies here, and the provider's result is
            // returned as it is.
            return new GetSafetyAndSecurityDeclarationValidationRuleLookupsResponse
            {
                SafetyAndSecurityDeclarationValidationRules = m_HeliosLookupsDataProvider
                                                             .GetSafetyAndSecurityValidationRulesLookups()
            };
        }
    }
}
