/*
 * Serves CDS and Helios lookup operations for the lookup service. The first six operations run
 * under a WCF transaction scope and forward the request to the query helpers. Those helpers return
 * the full set when the request has no query value and pass any value on as a where clause. The
 * Helios region reads lists straight from m_HeliosLookupsDataProvider without looking at the
 * request. Most of these lists are cut to entries whose ValidFrom is before the current local
 * time. Customs offices and validation rules are returned unfiltered, and data element conditions
 * leave the response empty when the provider has none.
 */
using System;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Service.Contracts.LookupService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.LookupService.ServiceContracts;
using System.ServiceModel;

namespace CYRETIX.Sequoia.LookupService
{
    public partial class LookupService : ILookupService
    {
        /// <summary>
        /// GetCdsNatureOfTransactionLookupsQuery decides between returning all entries and a
        /// where-clause filter. This wrapper adds only the transaction requirement.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetCdsNatureOfTransactionLookupsResponse GetCdsNatureOfTransactionLookups(
            GetCdsNatureOfTransactionLookupsRequest request)
        {
            return GetCdsNatureOfTransactionLookupsQuery(request);
        }

        /// <summary>
        /// The representation results arrive in the response's CdsDeclarationStatusLookups
        /// property, as set by GetCdsRepresentationLookupQuery.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetCdsRepresentationLookupResponse GetCdsRepresentationLookups(
            GetCdsRepresentationLookupRequest request)
        {
            return GetCdsRepresentationLookupQuery(request);
        }

        /// <summary>
        /// Distributed client settings can be narrowed by the request's QueryValue. A null or empty
        /// value returns all of them.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetDistributedClientSettingLookupResponse GetDistributedClientSettingLookups(
            GetDistributedClientSettingLookupRequest request)
        {
            return GetDistributedClientSettingLookupQuery(request);
        }

        /// <summary>
        /// NCTS arrival statuses are fetched through the query helper, so the request's where
        /// clause applies if present.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetNctsArrivalStatusLookupResponse GetNctsArrivalStatusLookups(
            GetNctsArrivalStatusLookupRequest request)
        {
            return GetNctsArrivalStatusLookupQuery(request);
        }

        /// <summary>
        /// Declaration templates are delegated the same way, with the transaction scope set by WCF.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetCdsDeclarationTemplateLookupResponse GetCdsDeclarationTemplateLookups(
           GetCdsDeclarationTemplateLookupRequest request)
        {
            return GetCdsDeclarationTemplateLookupQuery(request);
        }

        /// <summary>
        /// Item favourites are forwarded to their query helper, so a missing Query returns every
        /// favourite.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetCdsDeclarationItemFavouriteLookupsResponse GetCdsDeclarationItemFavouriteLookups(GetCdsDeclarationItemFavouriteLookupsRequest request)
        {
            return GetCdsDeclarationItemFavouriteLookupsQuery(request);
        }

        #region Helios methods
        /// <summary>
        /// Unlike most Helios operations, customs offices are returned without the ValidFrom
        /// filter, so entries with future validity are included.
        /// </summary>
        public GetCustomsOfficeLookupsResponse GetCustomsOfficeLookups(GetCustomsOfficeLookupsRequest request)
        {
            Logger.Debug("Invoking helios dataprovider GetCustomsOfficeLookups");
            var getCustomsOfficeLookupsResponse = new GetCustomsOfficeLookupsResponse();
            // The provider's result is assigned as returned, with no filtering or copying.
            getCustomsOfficeLookupsResponse.CustomsOffices = m_HeliosLookupsDataProvider.GetCustomsOfficeLookups();

            return getCustomsOfficeLookupsResponse;
        }

        /// <summary>
        /// The request is ignored. Declaration type item lookups keep only entries with ValidFrom
        /// strictly before DateTime.Now.
        /// </summary>
        public GetCtcDeclarationTypeItemLookupsResponse GetCtcDeclarationTypeItemLookups(GetCtcDeclarationTypeItemLookupsRequest request)
        {
            Logger.Debug("Invoking helios dataprovider GetCtcDeclarationTypeLookups");
            var getHeliosCtcDeclarationTypeOtherInformationLookupsResponse = new GetCtcDeclarationTypeItemLookupsResponse();
            getHeliosCtcDeclarationTypeOtherInformationLookupsResponse.CtcDeclarationTypeItemLookups = m_HeliosLookupsDataProvider.GetCtcDeclarationTypeItemLookups().Where(x => x.ValidFrom < DateTime.Now).ToList();

            return getHeliosCtcDeclarationTypeOtherInformationLookupsResponse;
        }

        public GetMeansOfTransportTypeLookupsResponse GetMeansOfTransportTypeLookups(GetMeansOfTransportTypeLookupsRequest request)
        {
            Logger.Debug("Invoking helios dataprovider GetMeansOfTransportTypeLookups");
            var getMeansOfTransportTypeLookupsResponse = new GetMeansOfTransportTypeLookupsResponse();
            // Means-of-transport types valid from a future time are dropped. ToList makes the
            // response hold the already filtered list.
            getMeansOfTransportTypeLookupsResponse.MeansOfTransportTypeLookups = m_HeliosLookupsDataProvider.GetMeansOfTransportTypeLookups().Where(x => x.ValidFrom < DateTime.Now).ToList();

            return getMeansOfTransportTypeLookupsResponse;
        }

        public GetOfficeOfDestinationLookupsResponse GetOfficeOfDestinationLookups(GetOfficeOfDestinationLookupsRequest request)
        {
            Logger.Debug("Invoking helios dataprovider GetOfficeOfDestinationLookups");
            var getOfficeOfDestinationLookupsResponse = new GetOfficeOfDestinationLookupsResponse();
            // Offices of destination follow the same ValidFrom cutoff as the other Helios lists.
            getOfficeOfDestinationLookupsResponse.OfficeOfDestinationLookups = m_HeliosLookupsDataProvider.GetOfficeOfDestinationLookups().Where(x => x.ValidFrom < DateTime.Now).ToList();

            return getOfficeOfDestinationLookupsResponse;
        }

        public GetDispatchCountryLookupsResponse GetDispatchCountryLookups(GetDispatchCountryLookupsRequest request)
        {
            Logger.Debug("Invoking helios dataprovider GetDispatchCountryLookups");
            var getDispatchCountryLookupsResponse = new GetDispatchCountryLookupsResponse();
            // Dispatch countries are filtered by ValidFrom before they are returned.
            getDispatchCountryLookupsResponse.DispatchCountryLookups = m_HeliosLookupsDataProvider.GetDispatchCountryLookups().Where(x => x.ValidFrom < DateTime.Now).ToList();

            return getDispatchCountryLookupsResponse;
        }

        public GetKindOfPackagesLookupsResponse GetKindOfPackagesLookups(GetKindOfPackagesLookupsRequest request)
        {
            Logger.Debug("Invoking helios dataprovider GetKindOfPackagesLookups");
            var getKindOfPackagesLookupsResponse = new GetKindOfPackagesLookupsResponse();
            // Kinds of packages whose ValidFrom has not yet passed are left out of KindOfPackages.
            getKindOfPackagesLookupsResponse.KindOfPackages = m_HeliosLookupsDataProvider.GetKindOfPackagesLookups().Where(x => x.ValidFrom < DateTime.Now).ToList();

            return getKindOfPackagesLookupsResponse;
        }

        public GetCtcOfficeOfDepartureLookupsResponse GetCtcOfficeOfDepartureLookups(GetCtcOfficeOfDepartureLookupsRequest request)
        {
            Logger.Debug("Invoking helios dataprovider GetCtcAuthorisationTypeDepartureLookups");
            var getCtcOfficeOfDepartureLookupsResponse = new GetCtcOfficeOfDepartureLookupsResponse();
            // The provider method is GetCtcCustomsOfficeOfDepartureLookup, and its filtered result
            // is stored in CustomsOfficeOfDepartureLookups.
            getCtcOfficeOfDepartureLookupsResponse.CustomsOfficeOfDepartureLookups = m_HeliosLookupsDataProvider.GetCtcCustomsOfficeOfDepartureLookup().Where(x => x.ValidFrom < DateTime.Now).ToList();

            return getCtcOfficeOfDepartureLookupsResponse;
        }

        public GetCtcQualifierOfTheIdentificationLookupsResponse GetCtcQualifierOfTheIdentificationLookups(GetCtcQualifierOfTheIdentificationLookupsRequest request)
        {
            Logger.Debug("Invoking helios dataprovider GetCtcQualifierOfTheIdentificationLookups");
            var getCtcQualifierOfTheIdentificationLookupsResponse = new GetCtcQualifierOfTheIdentificationLookupsResponse();
            // Identification qualifiers are filtered by ValidFrom in the same way.
            getCtcQualifierOfTheIdentificationLookupsResponse.CtcQualifierOfTheIdentificationLookups = m_HeliosLookupsDataProvider.GetCtcQualifierOfTheIdentificationLookups().Where(x => x.ValidFrom < DateTime.Now).ToList();

            return getCtcQualifierOfTheIdentificationLookupsResponse;
        }

        public GetCtcRepresentativeStatusCodeLookupsResponse GetCtcRepresentativeStatusCodeLookups(GetCtcRepresentativeStatusCodeLookupsRequest request)
        {
            Logger.Debug("Invoking helios dataprovider GetCtcRepresentativeStatusCodeLookups");
            var getCtcRepresentativeStatusCodeLookupsResponse = new GetCtcRepresentativeStatusCodeLookupsResponse();
            // Representative status codes with a future ValidFrom are excluded.
            getCtcRepresentativeStatusCodeLookupsResponse.CtcRepresentativeStatusCodeLookups = m_HeliosLookupsDataProvider.GetCtcRepresentativeStatusCodeLookups().Where(x => x.ValidFrom < DateTime.Now).ToList();

            return getCtcRepresentativeStatusCodeLookupsResponse;
        }

        public GetCtcTypeOfLocationLookupsResponse GetCtcTypeOfLocationLookups(GetCtcTypeOfLocationLookupsRequest request)
        {
            Logger.Debug("Invoking helios dataprovider GetCtcTypeOfLocationLookups");
            var getCtcTypeOfLocationLookupsResponse = new GetCtcTypeOfLocationLookupsResponse();
            // Types of location are filtered by ValidFrom before being set on the response.
            getCtcTypeOfLocationLookupsResponse.CtcTypeOfLocationLookups = m_HeliosLookupsDataProvider.GetCtcTypeOfLocationLookups().Where(x => x.ValidFrom < DateTime.Now).ToList();

            return getCtcTypeOfLocationLookupsResponse;
        }

        public GetCtcDataElementConditionLookupsResponse GetCtcDataElementConditionLookups(GetCtcDataElementConditionLookupsRequest request)
        {
            Logger.Debug("Invoking helios dataprovider GetCtcTypeOfLocationLookups");
            // The provider result is kept in a local so it can be tested for emptiness before
            // being assigned. It is not filtered by ValidFrom.
            var ctcDataElementConditionLookups = m_HeliosLookupsDataProvider.GetCtcDataElementConditionLookups();

            // Any throws ArgumentNullException if the provider returns null. An empty sequence
            // takes the early return.
            if (!ctcDataElementConditionLookups.Any())
            {
                // On an empty sequence the response is returned without
                // CtcDataElementConditionLookups being set, so that property keeps its default
                // value.
                return new GetCtcDataElementConditionLookupsResponse();
            }
            var getCtcDataElementConditionLookupsResponse = new GetCtcDataElementConditionLookupsResponse();
            // Non-empty results are assigned as the provider returned them.
            getCtcDataElementConditionLookupsResponse.CtcDataElementConditionLookups = ctcDataElementConditionLookups;

            return getCtcDataElementConditionLookupsResponse;
        }

        public GetCtcValidationRulesResponse GetCtcValidationRules(GetCtcValidationRulesRequest request)
        {
            Logger.Debug("Invoking helios dataprovider GetCtcDeclarationValidationRules");
            var getCtcValidationRulesResponse = new GetCtcValidationRulesResponse();
            // The validation rules are passed through without date filtering, like the CDS
            // declaration validation rules.
            getCtcValidationRulesResponse.CtcValidationRules = m_HeliosLookupsDataProvider.GetCtcValidationRules();

            return getCtcValidationRulesResponse;
        }

        public GetDestinationCountryLookupsResponse GetDestinationCountryLookups(GetDestinationCountryLookupsRequest request)
        {
            Logger.Debug("Invoking helios dataprovider GetDestinationCountryLookups");
            var getDestinationCountryLookupsResponse = new GetDestinationCountryLookupsResponse();
            // Destination countries keep only entries whose ValidFrom is strictly earlier than the
            // current local time.
            getDestinationCountryLookupsResponse.DestinationCountryLookups = m_HeliosLookupsDataProvider.GetDestinationCountryLookups().Where(x => x.ValidFrom < DateTime.Now).ToList();

            return getDestinationCountryLookupsResponse;
        }
        #endregion
    }
}
