/*
 * Holds the private query helpers that the public lookup operations delegate to. Nearly every
 * helper follows one shape: log that the lookup is being queried, treat a null Query or a null or
 * empty QueryValue as a request for everything and call the parameterless data-provider method,
 * otherwise log the value as the where clause and pass it unchanged to the provider overload that
 * takes a string. The only state involved is the shared m_LookupsDataProvider field set by the
 * constructor. The AI statement code helper is the exception: it has no filtered branch and never
 * reads its request.
 */
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Contracts.CommonDto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.LookupService.ServiceContracts;

namespace CYRETIX.Sequoia.LookupService
{
    public partial class LookupService : ILookupService
    {
        /// <summary>
        /// The request itself must be non-null, since only request.Query is guarded before it is
        /// dereferenced.
        /// </summary>
        private GetStatusOfExportEntryLookupsResponse GetStatusOfExportEntryLookups2(GetStatusOfExportEntryLookupsRequest request)
        {
            Logger.Debug("Querying for StatusOfExportEntries");

            // The null check on Query comes first so QueryValue is never read through a null
            // Query; string.IsNullOrEmpty then folds null and "" into the same unfiltered case, so
            // a QueryValue of "" returns the full list, while a single space is not empty and goes
            // to the filtered overload.
            if (request.Query == null || string.IsNullOrEmpty(request.Query.QueryValue))
            {
                return new GetStatusOfExportEntryLookupsResponse
                {
                    StatusOfExportEntries = m_LookupsDataProvider.GetStatusOfExportEntryLookups()
                };
            }

            // Reaching this line means QueryValue has at least one character, so the filtered
            // overload never receives null or an empty string from these helpers.
            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
            return new GetStatusOfExportEntryLookupsResponse
            {
                StatusOfExportEntries = m_LookupsDataProvider.GetStatusOfExportEntryLookups(request.Query.QueryValue)
            };
        }

        /// <summary>
        /// Whatever the request holds, the parameterless provider call supplies the whole list; the
        /// request is not read, so even a null request does not fail here.
        /// </summary>
        private GetAiStatementCodeLookupsResponse GetAiStatementCodeLookups2(GetAiStatementCodeLookupsRequest request)
       {
           return new GetAiStatementCodeLookupsResponse
           {
               AiStatementCodes = m_LookupsDataProvider.GetAiStatementCodeLookups()
           };
       }

        /// <summary>
        /// Same shape as the export-entry helper; a null result from the provider is placed in
        /// ExternalJobReferenceTypes unchanged, since no helper in this file replaces or checks the
        /// provider's result.
        /// </summary>
        private GetExternalJobReferenceTypeLookupsResponse GetExternalJobReferenceTypeLookups2(GetExternalJobReferenceTypeLookupsRequest request)
       {
           Logger.Debug("Querying for External Lookup Reference Types");

           if (request.Query == null || string.IsNullOrEmpty(request.Query.QueryValue))
           {
               return new GetExternalJobReferenceTypeLookupsResponse
               {
                   ExternalJobReferenceTypes = m_LookupsDataProvider.GetExternalJobReferenceTypeLookups()
               };
           }

           Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
           return new GetExternalJobReferenceTypeLookupsResponse
           {
               ExternalJobReferenceTypes = m_LookupsDataProvider.GetExternalJobReferenceTypeLookups(request.Query.QueryValue)
           };
       }

        /// <summary>
        /// Exchange-rate variant of the pattern; this helper assigns the provider result as is,
        /// while the public GetExchangeRateLookups operation makes its own provider call, copies
        /// the result with ToList and maps null explicitly.
        /// </summary>
        private GetExchangeRateLookupsResponse GetExchangeRateLookups2(GetExchangeRateLookupsRequest request)
       {
           Logger.Debug("Querying for Exchange Rates");

           if (request.Query == null || string.IsNullOrEmpty(request.Query.QueryValue))
           {
               return new GetExchangeRateLookupsResponse
               {
                   ExchangeRates = m_LookupsDataProvider.GetExchangeRateLookups()
               };
           }

           Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
           return new GetExchangeRateLookupsResponse
           {
               ExchangeRates = m_LookupsDataProvider.GetExchangeRateLookups(request.Query.QueryValue)
           };
       }

        /// <summary>
        /// Backs the public GetPreviousDocumentClassLookups, which returns this response object
        /// unchanged; the results land in PreviousDocumentCodes on both branches.
        /// </summary>
        private GetPreviousDocumentClassLookupsResponse GetPreviousDocumentClassLookups2(GetPreviousDocumentClassLookupsRequest request)
       {
           Logger.Debug("Querying for Association badges");

           if (request.Query == null || string.IsNullOrEmpty(request.Query.QueryValue))
           {
               return new GetPreviousDocumentClassLookupsResponse
               {
                   PreviousDocumentCodes = m_LookupsDataProvider.GetPreviousDocumentClassLookups()
               };
           }

           Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
           return new GetPreviousDocumentClassLookupsResponse
           {
               PreviousDocumentCodes = m_LookupsDataProvider.GetPreviousDocumentClassLookups(request.Query.QueryValue)
           };
       }

        /// <summary>
        /// Backs GetPreviousDocumentTypeLookups; both branches fill PreviousDocumentTypes, from the
        /// parameterless or the string overload of the matching provider method.
        /// </summary>
        private GetPreviousDocumentTypeLookupsResponse GetPreviousDocumentTypeLookups2(GetPreviousDocumentTypeLookupsRequest request)
       {
           Logger.Debug("Querying for Association badges");

           if (request.Query == null || string.IsNullOrEmpty(request.Query.QueryValue))
           {
               
           return new GetPreviousDocumentTypeLookupsResponse
           {
               PreviousDocumentTypes = m_LookupsDataProvider.GetPreviousDocumentTypeLookups()
           };
           }

           Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
           return new GetPreviousDocumentTypeLookupsResponse
           {
               PreviousDocumentTypes = m_LookupsDataProvider.GetPreviousDocumentTypeLookups(request.Query.QueryValue)
           };
       }

        /// <summary>
        /// Backs GetProductCodeLookups; for example a QueryValue of "ABC" calls
        /// GetProductCodeLookups("ABC") on the provider, while a null Query calls the parameterless
        /// form.
        /// </summary>
        private GetProductCodeLookupsResponse GetProductCodeLookups2(GetProductCodeLookupsRequest request)
       {
           Logger.Debug("Querying for Product Codes");

           if (request.Query == null || string.IsNullOrEmpty(request.Query.QueryValue))
           {
               return new GetProductCodeLookupsResponse
               {
                   ProductCodes = m_LookupsDataProvider.GetProductCodeLookups()
               };
           }

           Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
           return new GetProductCodeLookupsResponse
           {
               ProductCodes = m_LookupsDataProvider.GetProductCodeLookups(request.Query.QueryValue)
           };
       }

        /// <summary>
        /// Backs GetAccountLookups, with the same null-or-empty rule as the helpers above.
        /// </summary>
        private GetAccountLookupsResponse GetAccountLookups2(GetAccountLookupsRequest request)
       {
           Logger.Debug("Querying for Accounts");

           if (request.Query == null || string.IsNullOrEmpty(request.Query.QueryValue))
           {
               return new GetAccountLookupsResponse
               {
                   Accounts = m_LookupsDataProvider.GetAccountLookups()
               };
           }

           Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
           return new GetAccountLookupsResponse
           {
               Accounts = m_LookupsDataProvider.GetAccountLookups(request.Query.QueryValue)
           };
       }

        /// <summary>
        /// The premises, authorisations and sites helpers back the three warehouse operations and
        /// differ only in the provider methods they call and the response property they fill.
        /// </summary>
        private GetWarehousePremisesLookupsResponse GetWarehousePremisesLookups2(GetWarehousePremisesLookupsRequest request)
       {
           Logger.Debug("Querying for Warehouse Premises");

           if (request.Query == null || string.IsNullOrEmpty(request.Query.QueryValue))
           {
               return new GetWarehousePremisesLookupsResponse
               {
                   WarehousePremises = m_LookupsDataProvider.GetWarehousePremisesLookups()
               };
           }

           Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
           return new GetWarehousePremisesLookupsResponse
           {
               WarehousePremises = m_LookupsDataProvider.GetWarehousePremisesLookups(request.Query.QueryValue)
           };
       }
        
        private GetWarehouseAuthorisationsLookupsResponse GetWarehouseAuthorisationLookups2(GetWarehouseAuthorisationLookupsRequest request)
       {
           Logger.Debug("Querying for Warehouse Authorisations");

           if (request.Query == null || string.IsNullOrEmpty(request.Query.QueryValue))
           {
               return new GetWarehouseAuthorisationsLookupsResponse
               {
                   WarehouseAuthorisations = m_LookupsDataProvider.GetWarehouseAuthorisationLookups()
               };
           }

           Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
           return new GetWarehouseAuthorisationsLookupsResponse
           {
               WarehouseAuthorisations = m_LookupsDataProvider.GetWarehouseAuthorisationLookups(request.Query.QueryValue)
           };
       }
        
        private GetWarehouseSitesLookupsResponse GetWarehouseSiteLookups2(GetWarehouseSiteLookupsRequest request)
       {
           Logger.Debug("Querying for Warehouse Sites");

           if (request.Query == null || string.IsNullOrEmpty(request.Query.QueryValue))
           {
               return new GetWarehouseSitesLookupsResponse
               {
                   WarehouseSites = m_LookupsDataProvider.GetWarehouseSiteLookups()
               };
           }

           Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
           return new GetWarehouseSitesLookupsResponse
           {
               WarehouseSites = m_LookupsDataProvider.GetWarehouseSiteLookups(request.Query.QueryValue)
           };
       }
    }
}
