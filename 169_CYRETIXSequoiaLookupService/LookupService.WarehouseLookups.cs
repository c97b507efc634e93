/*
 * Exposes the warehouse-side lookup operations of the per-call lookup service. Most public
 * operations here are thin entry points: they carry a transaction-scope operation behaviour and
 * the ServiceBoundary attribute, and hand the request straight to a private helper (a ...2 method
 * in the query partial, or a Query... method) that chooses between the unfiltered and filtered
 * data provider calls. Two operations break that pattern: the exchange-rate lookup calls the
 * provider itself and never reads the request, and the account-contact lookup does its own query
 * branching inline without either attribute.
 */
#region Namespaces

using System;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Utils;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.ServiceBase;
using CYRETIX.Sequoia.Service.Contracts.CommonDto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.LookupService.ServiceContracts;
using Microsoft.Practices.Unity;

#endregion

namespace CYRETIX.Sequoia.LookupService
{
    /// <summary>
    /// Provides retrieval of Lookup Data to allow Drop Downs and other elements to be populated
    /// </summary>
    public partial class LookupService : ILookupService
    {
        #region ILookupService Members

        /// <summary>
        /// Unlike its neighbours this operation does not go through a helper; it calls the
        /// parameterless provider method directly, so a query value in the request has no effect on
        /// the result.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        [ServiceBoundary]
        public GetExchangeRateLookupsResponse GetExchangeRateLookups(GetExchangeRateLookupsRequest request)
        {
            var response = m_LookupsDataProvider.GetExchangeRateLookups();
            // ToList would throw on a null sequence, so a null provider result is passed on as a
            // response whose ExchangeRates is null rather than an empty list; callers therefore
            // see both null and empty.
            if (response == null) return new GetExchangeRateLookupsResponse { ExchangeRates = null };
            // ToList builds a new list from whatever sequence the provider returned, so the
            // response carries a fully enumerated collection.
            return new GetExchangeRateLookupsResponse {ExchangeRates = response.ToList()};
        }

        /// <summary>
        /// Retrieves the previous documentclass lookups
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        [ServiceBoundary]
        public GetPreviousDocumentClassLookupsResponse GetPreviousDocumentClassLookups(GetPreviousDocumentClassLookupsRequest request)
        {
            // The filtering rule (a null Query or a null or empty QueryValue means the full list)
            // lives in the helper, so changing it there changes this operation too.
            return GetPreviousDocumentClassLookups2(request);
        }

        /// <summary>
        /// Retrieves the previous documentType lookups
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        [ServiceBoundary]
        public GetPreviousDocumentTypeLookupsResponse GetPreviousDocumentTypeLookups(GetPreviousDocumentTypeLookupsRequest request)
        {
            return GetPreviousDocumentTypeLookups2(request);
        }

        /// <summary>
        /// Retrieves the productcode lookups
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        [ServiceBoundary]
        public GetProductCodeLookupsResponse GetProductCodeLookups(GetProductCodeLookupsRequest request)
        {
            return GetProductCodeLookups2(request);
        }

        /// <summary>
        /// Retrieves the Account lookups
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        [ServiceBoundary]
        public GetAccountLookupsResponse GetAccountLookups(GetAccountLookupsRequest request)
        {
            return GetAccountLookups2(request);
        }

        /// <summary>
        /// Provides the Account Contact Lookups
        /// </summary>
        public GetAccountContactLookupsResponse GetAccountContactLookups(
            GetAccountContactLookupsRequest request)
        {
            // Has no OperationBehavior or ServiceBoundary attribute and branches inline. The
            // request itself must not be null, since request.Query is read without a guard; a null
            // Query and a null or empty QueryValue both select the unfiltered provider call.
            Logger.Debug("Querying for Account Contacts");
            if (request.Query == null || string.IsNullOrEmpty(request.Query.QueryValue))
            {
                return new GetAccountContactLookupsResponse
                {
                    AccountContacts = m_LookupsDataProvider.GetAccountContactLookups()
                };
            }
            else
            {
                // Only the filtered path logs the query value, and the same string is then passed
                // unchanged to the provider overload; for example a QueryValue of "ABC" is logged
                // as [ABC] and forwarded as "ABC".
                Logger.Debug(_ => _.Message("Where clause for query is [{0}]", request.Query.QueryValue));
                return new GetAccountContactLookupsResponse()
                           {
                               AccountContacts =
                                   m_LookupsDataProvider.GetAccountContactLookups(request.Query.QueryValue)
                           };                
            }

        }

        /// <summary>
        /// Retrieves the Warehouse Premises lookups
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        [ServiceBoundary]
        public GetWarehousePremisesLookupsResponse GetWarehousePremisesLookups(GetWarehousePremisesLookupsRequest request)
        {
            // Premises, authorisations and sites each go through a ...2 helper in the query
            // partial that applies the same null-or-empty rule.
            return GetWarehousePremisesLookups2(request);
        }


        /// <summary>
        /// Retrieves the Warehouse Authorisations lookups
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        [ServiceBoundary]
        public GetWarehouseAuthorisationsLookupsResponse GetWarehouseAuthorisationLookups(GetWarehouseAuthorisationLookupsRequest request)
        {
            return GetWarehouseAuthorisationLookups2(request);
        }

        /// <summary>
        /// Retrieves the Warehouse Sites lookups
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        [ServiceBoundary]
        public GetWarehouseSitesLookupsResponse GetWarehouseSiteLookups(GetWarehouseSiteLookupsRequest request)
        {
            return GetWarehouseSiteLookups2(request);
        }

        /// <summary>
        /// Retrieves the Shipment Type lookups
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        [ServiceBoundary]
        public GetShipmentTypeLookupsResponse GetShipmentTypeLookups(GetShipmentTypeLookupsRequest request)
        {
            // The shipment, community transit and tax rate operations delegate to Query... methods
            // and return exactly what those methods produce, with no further shaping here.
            return QueryShipmentTypeLookups(request);
        }

        /// <summary>
        /// Retrieves the Shipment Category lookups
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        [ServiceBoundary]
        public GetShipmentCategoryLookupsResponse GetShipmentCategoryLookups(GetShipmentCategoryLookupsRequest request)
        {
            return QueryShipmentCategoryLookups(request);
        }

        /// <summary>
        /// Retrieves the Shipment State lookups
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        [ServiceBoundary]
        public GetShipmentStateLookupsResponse GetShipmentStateLookups(GetShipmentStateLookupsRequest request)
        {
            return QueryShipmentStateLookups(request);
        }

        /// <summary>
        /// Retrieves the Community Transit lookups
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        [ServiceBoundary]
        public GetCommunityTransitLookupsResponse GetCommunityTransitLookups(GetCommunityTransitLookupsRequest request)
        {
            return QueryCommunityTransitLookups(request);
        }

        /// <summary>
        /// Retrieves the Tax Rate lookups
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        [ServiceBoundary]
        public GetTaxRateLookupsResponse GetTaxRateLookups(GetTaxRateLookupsRequest request)
        {
            return QueryTaxRateLookups(request);
        }


        #endregion
    }
}
