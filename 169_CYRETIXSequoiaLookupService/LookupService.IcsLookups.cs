/*
 * Serves the lookup lists used for ICS declarations, plus one list of previous document export
 * types, as methods of the partial LookupService class. Almost every method logs a debug line and
 * asks m_HeliosLookupsDataProvider for a full list. It then keeps only entries whose ValidFrom
 * lies strictly before the current local time and copies them into a new list on a fresh response
 * object. Two methods differ. GetIcsDeclarationStatusLookups reads from m_LookupsDataProvider and
 * can pass a query value through, and GetIcsDeclarationValidationRuleLookups returns the
 * provider's result with no date filter. The only shared state these methods touch is the two
 * provider fields and the Logger.
 */
using System;
using System.Linq;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Service.Contracts.LookupService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.LookupService.ServiceContracts;

namespace CYRETIX.Sequoia.LookupService
{
    public partial class LookupService : ILookupService
    {
        /// <summary>
        /// Returns only the export type entries that have already become valid, judged by ValidFrom
        /// against the current local time.
        /// </summary>
        public GetCtcPreviousDocumentExportTypeLookupsResponse GetCtcPreviousDocumentExportTypeLookups(GetCtcPreviousDocumentExportTypeLookupsRequest request)
        {
            Logger.Debug(x=>x.Message("Invoking Helios data provider {0}", "GetCtcPreviousDocumentExportTypeLookupsResponse"));
            // The comparison is strict, so an entry whose ValidFrom equals the instant of the
            // check is dropped, while one whose ValidFrom is one second earlier is kept.
            // DateTime.Now sits inside the lambda, so each element is compared with the clock at
            // the moment it is tested. ToList runs the filter once, inside this call, so the
            // response carries a finished list rather than a deferred query. An empty provider
            // list gives an empty response list, and a null one makes Where throw
            // ArgumentNullException.
            return new GetCtcPreviousDocumentExportTypeLookupsResponse
                       {
                           CtcPreviousDocumentExportTypeLookups = m_HeliosLookupsDataProvider.GetCtcPreviousDocumentExportTypeLookups().Where(x => x.ValidFrom < DateTime.Now).ToList()
                       };
        }

        /// <summary>
        /// Picks between two overloads of GetIcsDeclarationStatusLookups on m_LookupsDataProvider.
        /// Unlike its neighbours, this method applies no ValidFrom filter, so whatever the provider
        /// returns is put on the response unchanged.
        /// </summary>
        public GetIcsDeclarationStatusLookupsResponse GetIcsDeclarationStatusLookups(GetIcsDeclarationStatusLookupsRequest request)
        {
            Logger.Debug("Querying for GetIcsDeclarationStatusLookups");
            // A missing Query, or a QueryValue that is null or empty, means the full list is
            // fetched. The request itself must not be null, since its Query property is read
            // before any check.
            if (request.Query == null || string.IsNullOrEmpty(request.Query.QueryValue))
            {
                return new GetIcsDeclarationStatusLookupsResponse
                {
                    IcsDeclarationStatusLookups = m_LookupsDataProvider.GetIcsDeclarationStatusLookups()
                };
            }
            // The raw QueryValue reaches the debug log only on the filtered path, after the
            // unfiltered case has already returned.
            Logger.Debug(
                x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
            // QueryValue is handed to the provider exactly as received, with no trimming or
            // validation in this method, and the provider decides how it narrows the list.
            return new GetIcsDeclarationStatusLookupsResponse
            {
                IcsDeclarationStatusLookups = m_LookupsDataProvider.GetIcsDeclarationStatusLookups(request.Query.QueryValue)
            };            
        }

        /// <summary>
        /// Same pattern as the export type lookup: full list from m_HeliosLookupsDataProvider,
        /// entries with ValidFrom strictly before now, copied with ToList. The methods that follow,
        /// through the additional information code lookups, repeat it with only the provider call
        /// and response property changed.
        /// </summary>
        public GetIcsRepresentativeStatusCodeLookupsResponse GetIcsRepresentativeStatusCodeLookups(GetIcsRepresentativeStatusCodeLookupsRequest request)
        {
            Logger.Debug("Invoking helios dataprovider GetIcsRepresentativeStatusCodeLookups");
            return new GetIcsRepresentativeStatusCodeLookupsResponse
                       {
                           IcsRepresentativeStatusCodeLookups = m_HeliosLookupsDataProvider.GetIcsRepresentativeStatusCodeLookups().Where(x => x.ValidFrom < DateTime.Now).
                               ToList()
                       };
        }

        /// <summary>
        /// An entry dated to become valid later today is left out until a call made after that
        /// moment.
        /// </summary>
        public GetIcsTransportModeLookupsResponse GetIcsTransportModeLookups(GetIcsTransportModeLookupsRequest request)
        {
            Logger.Debug("Invoking helios dataprovider GetIcsTransportModeLookups");
            return new GetIcsTransportModeLookupsResponse
                       {
                           IcsTransportModeLookups = m_HeliosLookupsDataProvider.GetIcsTransportModeLookups().Where(x => x.ValidFrom < DateTime.Now).
                               ToList()
                       };
        }

        /// <summary>
        /// The debug message names the response type rather than the provider method, unlike most
        /// of its neighbours.
        /// </summary>
        public GetIcsTypeOfIdentificationOfMeansOfTransportLookupsResponse GetIcsTypeOfIdentificationOfMeansOfTransportLookups(GetIcsTypeOfIdentificationOfMeansOfTransportLookupsRequest request)
        {
            Logger.Debug("Invoking helios dataprovider GetIcsTypeOfIdentificationOfMeansOfTransportLookupsResponse");
            return new GetIcsTypeOfIdentificationOfMeansOfTransportLookupsResponse
                       {
                           IcsTypeOfIdentificationOfMeansOfTransportLookups = m_HeliosLookupsDataProvider.GetIcsTypeOfIdentificationOfMeansOfTransportLookups().Where(x => x.ValidFrom < DateTime.Now).
                               ToList()
                       };
        }

        public GetIcsTypeOfMeansOfTransportLookupsResponse GetIcsTypeOfMeansOfTransportLookups(GetIcsTypeOfMeansOfTransportLookupsRequest request)
        {
            Logger.Debug("Invoking helios dataprovider GetIcsTypeOfMeansOfTransportLookups");
            return new GetIcsTypeOfMeansOfTransportLookupsResponse
                       {
                           IcsTypeOfMeansOfTransportLookups = m_HeliosLookupsDataProvider.GetIcsTypeOfMeansOfTransportLookups().Where(x => x.ValidFrom < DateTime.Now).
                               ToList()
                       };
        }

        public GetIcsTransportDocumentTypeLookupsResponse GetIcsTransportDocumentTypeLookups(GetIcsTransportDocumentTypeLookupsRequest request)
        {
            Logger.Debug("Invoking helios dataprovider GetIcsTransportDocumentTypeLookupsResponse");
            return new GetIcsTransportDocumentTypeLookupsResponse
                        {
                            IcsTransportDocumentTypeLookups = m_HeliosLookupsDataProvider.GetIcsTransportDocumentTypeLookups().Where(x => x.ValidFrom < DateTime.Now).
                                ToList()
                        };
        }

        /// <summary>
        /// Same date filter, so the result can grow between two calls as entries reach their
        /// ValidFrom, even if the provider data has not changed.
        /// </summary>
        public GetIcsSpecificCircumstanceIndicatorLookupsResponse GetIcsSpecificCircumstanceIndicatorLookups(GetIcsSpecificCircumstanceIndicatorLookupsRequest  request)
        {
            Logger.Debug("Invoking helios dataprovider GetIcsSpecificCircumstanceIndicatorLookups");
            return new GetIcsSpecificCircumstanceIndicatorLookupsResponse
                        {
                            IcsSpecificCircumstanceIndicatorLookups =
                                m_HeliosLookupsDataProvider.GetIcsSpecificCircumstanceIndicatorLookups().Where(x => x.ValidFrom < DateTime.Now).
                                    ToList()
                        };
        }

        public GetIcsTransportChargesMethodOfPaymentLookupsResponse GetIcsTransportChargesMethodOfPaymentLookups(
            GetIcsTransportChargesMethodOfPaymentLookupsRequest request)
        {
            Logger.Debug("Invoking helios dataprovider GetIcsTransportChargesMethodOfPaymentLookups");
            return new GetIcsTransportChargesMethodOfPaymentLookupsResponse
                        {
                            IcsTransportChargesMethodOfPaymentLookups =
                                m_HeliosLookupsDataProvider.GetIcsTransportChargesMethodOfPaymentLookups().Where(x => x.ValidFrom < DateTime.Now).
                                    ToList()
                        };
        }

        public GetIcsDocumentTypeCommonLookupsResponse GetIcsDocumentTypeCommonLookups(GetIcsDocumentTypeCommonLookupsRequest request)
        {
            Logger.Debug("Invoking helios dataprovider GetIcsDocumentTypeCommonLookups");
            return new GetIcsDocumentTypeCommonLookupsResponse
                       {
                           IcsDocumentTypeCommonLookups = m_HeliosLookupsDataProvider.GetIcsDocumentTypeCommonLookups().Where(x => x.ValidFrom < DateTime.Now).
                               ToList()
                       };
        }

        /// <summary>
        /// The debug text names the response type. The list itself goes through the same strict
        /// ValidFrom filter as the others.
        /// </summary>
        public GetIcsCustomsOfficeOfFirstEntryLookupsResponse GetIcsCustomsOfficeOfFirstEntryLookups(GetIcsCustomsOfficeOfFirstEntryLookupsRequest request)
        {
            Logger.Debug("Invoking helios data provider GetIcsCustomsOfficeOfFirstEntryLookupsResponse");
            return new GetIcsCustomsOfficeOfFirstEntryLookupsResponse
                       {
                           IcsCustomsOfficeOfFirstEntryLookups =
                               m_HeliosLookupsDataProvider.GetIcsCustomsOfficeOfFirstEntryLookups().Where(x => x.ValidFrom < DateTime.Now).ToList()
                       };
        }

        public GetIcsKindOfPackagesLookupsResponse GetIcsKindOfPackagesLookups(GetIcsKindOfPackagesLookupsRequest request)
        {
            Logger.Debug("Invoking helios dataprovider GetIcsKindOfPackagesLookups");
            return new GetIcsKindOfPackagesLookupsResponse
                       {
                           IcsKindOfPackagesLookups = m_HeliosLookupsDataProvider.GetIcsKindOfPackagesLookups().Where(x => x.ValidFrom < DateTime.Now).
                               ToList()
                       };
        }

        /// <summary>
        /// Filtering happens in this method on each call, so every caller sees the same cut-off
        /// rule no matter which provider method feeds it.
        /// </summary>
        public GetIcsUnDangerousGoodsCodeLookupsResponse GetIcsUnDangerousGoodsCodeLookups(GetIcsUnDangerousGoodsCodeLookupsRequest request)
        {
            Logger.Debug("Invoking helios dataprovider GetIcsUnDangerousGoodsCodeLookups");
            return new GetIcsUnDangerousGoodsCodeLookupsResponse
                       {
                           IcsUnDangerousGoodsCodeLookups = m_HeliosLookupsDataProvider.GetIcsUnDangerousGoodsCodeLookups().Where(x => x.ValidFrom < DateTime.Now).
                               ToList()
                       };
        }

        public GetIcsAdditionalSupplyChainActorRoleCodeLookupsResponse GetIcsAdditionalSupplyChainActorRoleCodeLookups(GetIcsAdditionalSupplyChainActorRoleCodeLookupsRequest request)
        {
            Logger.Debug("Invoking helios dataprovider IcsAdditionalSupplyChainActorRoleCodeLookups");
            return new GetIcsAdditionalSupplyChainActorRoleCodeLookupsResponse
                       {
                           IcsAdditionalSupplyChainActorRoleCodeLookups =
                               m_HeliosLookupsDataProvider.GetIcsAdditionalSupplyChainActorRoleCodeLookups().Where(x => x.ValidFrom < DateTime.Now)
                               .ToList()
                       };
        }

        /// <summary>
        /// This returns the full additional information code list. Its subset counterpart at the
        /// end of the class makes a separate provider call with its own filter.
        /// </summary>
        public GetIcsAdditionalInformationCodeLookupsResponse GetIcsAdditionalInformationCodeLookups(GetIcsAdditionalInformationCodeLookupsRequest request)
        {
            Logger.Debug("Invoking helios dataprovider GetIcsAdditionalInformationCodeLookups");
            return new GetIcsAdditionalInformationCodeLookupsResponse
                       {
                           IcsAdditionalInformationCodeLookups =
                               m_HeliosLookupsDataProvider.GetIcsAdditionalInformationCodeLookups().Where(x => x.ValidFrom < DateTime.Now).
                               ToList()
                       };
        }

        /// <summary>
        /// Unlike the other methods backed by m_HeliosLookupsDataProvider, no ValidFrom filter and
        /// no ToList are applied. The result of GetIcsValidationRulesLookups is assigned directly,
        /// so every rule the provider returns reaches the caller whatever its dates. The response
        /// property here is IcsDeclarationValidationRules, not a name ending in Lookups.
        /// </summary>
        public GetIcsDeclarationValidationRuleLookupsResponse GetIcsDeclarationValidationRuleLookups(GetIcsDeclarationValidationRuleLookupsRequest request)
        {
            Logger.Debug("Invoking helios dataprovider GetIcsDeclarationValidationRuleLookups");
            return new GetIcsDeclarationValidationRuleLookupsResponse
                       {
                           IcsDeclarationValidationRules =
                               m_HeliosLookupsDataProvider.GetIcsValidationRulesLookups()
                       };
        }

        /// <summary>
        /// Back to the filtered pattern. The subset comes from its own provider call and is
        /// filtered on its own ValidFrom values, so it can differ in timing from the full
        /// additional information code list.
        /// </summary>
        public GetIcsAdditionalInformationCodeSubsetLookupsResponse GetIcsAdditionalInformationCodeSubsetLookups(GetIcsAdditionalInformationCodeSubsetLookupsRequest request)
        {
            Logger.Debug("Invoking helios dataprovider GetIcsAdditionalInformationCodeSubsetLookups");
            return new GetIcsAdditionalInformationCodeSubsetLookupsResponse
                        {
                            IcsAdditionalInformationCodeSubsetLookups =
                                m_HeliosLookupsDataProvider.GetIcsAdditionalInformationCodeSubsetLookups().Where(x => x.ValidFrom < DateTime.Now).
                                ToList()
                        };
        }
    }
}
