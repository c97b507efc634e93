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
using InvalidDataException = CYRETIX.Sequoia.Service.Contracts.Exceptions.InvalidDataException;
using SequoiaDataException = CYRETIX.Sequoia.Service.Contracts.Exceptions.SequoiaDataException;

#endregion

namespace CYRETIX.Sequoia.LookupService
{
    /// <summary>
    /// Provides retrieval of Lookup Data to allow Drop Downs and other elements to be populated
    /// </summary>
    public partial class LookupService : ILookupService
    {
        #region ILookupService Members

        [OperationBehavior(TransactionScopeRequired = true)]
        [ServiceBoundary]
        public GetExchangeRateLookupsResponse GetExchangeRateLookups(GetExchangeRateLookupsRequest request)
        {
            var response = m_LookupsDataProvider.GetExchangeRateLookups();
            if (response == null) return new GetExchangeRateLookupsResponse { ExchangeRates = null };
            return new GetExchangeRateLookupsResponse {ExchangeRates = response.ToList()};
        }

        /// <summary>
        /// Retrieves the previous documentclass lookups
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        [ServiceBoundary]
        public GetPreviousDocumentClassLookupsResponse GetPreviousDocumentClassLookups(GetPreviousDocumentClassLookupsRequest request)
        {
            var response = m_LookupsDataProvider.GetDocumentClassLookups(); 
            return new GetPreviousDocumentClassLookupsResponse(){ResponseStatus = ResponseStatus.Success, DocumentClasses = response.ToList()};
        }

        /// <summary>
        /// Retrieves the previous documentType lookups
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        [ServiceBoundary]
        public GetPreviousDocumentTypeLookupsResponse GetPreviousDocumentTypeLookups(GetPreviousDocumentTypeLookupsRequest request)
        {
            var response = m_LookupsDataProvider.GetAccountingDocumentCodeLookups();
            return new GetPreviousDocumentTypeLookupsResponse(){ResponseStatus = ResponseStatus.Success, DocumentTypes = response.ToList()};
        }

        /// <summary>
        /// Retrieves the productcode lookups
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        [ServiceBoundary]
        public GetProductCodeLookupsResponse GetProductCodeLookups(GetProductCodeLookupsRequest request)
        {
            var response = m_LookupsDataProvider.GetProductCodeLookups();
            return new GetProductCodeLookupsResponse() { ResponseStatus = ResponseStatus.Success, ProductCodes = response.ToList() };
        }

        /// <summary>
        /// Retrieves the Account lookups
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        [ServiceBoundary]
        public GetAccountLookupsResponse GetAccountLookups(GetAccountLookupsRequest request)
        {
            var response = m_LookupsDataProvider.GetAccountLookups(); 
            return new GetAccountLookupsResponse(){ResponseStatus = ResponseStatus.Success, Accounts = response.ToList()};
        }

        /// <summary>
        /// Provides the Account Contact Lookups
        /// </summary>
        public GetAccountContactLookupsResponse GetAccountContactLookups(
            GetAccountContactLookupsRequest request)
        {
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
            var response = m_LookupsDataProvider.GetWarehousePremisesLookups();
            return new GetWarehousePremisesLookupsResponse() { ResponseStatus = ResponseStatus.Success, WarehousePremises = response.ToList() };
        }


        /// <summary>
        /// Retrieves the Warehouse Authorisations lookups
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        [ServiceBoundary]
        public GetWarehouseAuthorisationsLookupsResponse GetWarehouseAuthorisationLookups(GetWarehouseAuthorisationLookupsRequest request)
        {
            var response = m_LookupsDataProvider.GetWarehouseAuthorisationLookups(); 
            return new GetWarehouseAuthorisationsLookupsResponse(){ResponseStatus = ResponseStatus.Success, WarehouseAuthorisations = response.ToList()};
        }

        /// <summary>
        /// Retrieves the Warehouse Sites lookups
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        [ServiceBoundary]
        public GetWarehouseSitesLookupsResponse GetWarehouseSiteLookups(GetWarehouseSiteLookupsRequest request)
        {
            var response = m_LookupsDataProvider.GetWarehouseSiteLookups();
            return new GetWarehouseSitesLookupsResponse() { ResponseStatus = ResponseStatus.Success, WarehouseSites = response.ToList() };
        }

        /// <summary>
        /// Retrieves the Shipment Type lookups
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        [ServiceBoundary]
        public GetShipmentTypeLookupsResponse GetShipmentTypeLookups(GetShipmentTypeLookupsRequest request)
        {
            var response = m_LookupsDataProvider.GetShipmentTypeLookups(); 
            return new GetShipmentTypeLookupsResponse(){ResponseStatus = ResponseStatus.Success, ShipmentTypes = response.ToList()};
        }

        /// <summary>
        /// Retrieves the Shipment Category lookups
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        [ServiceBoundary]
        public GetShipmentCategoryLookupsResponse GetShipmentCategoryLookups(GetShipmentCategoryLookupsRequest request)
        {
            var response = m_LookupsDataProvider.GetShipmentCategoryLookups();
            return new GetShipmentCategoryLookupsResponse() { ResponseStatus = ResponseStatus.Success, ShipmentCategories = response.ToList() };
        }

        /// <summary>
        /// Retrieves the Shipment State lookups
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        [ServiceBoundary]
        public GetShipmentStateLookupsResponse GetShipmentStateLookups(GetShipmentStateLookupsRequest request)
        {
            var response = m_LookupsDataProvider.GetShipmentStateLookups();
            return new GetShipmentStateLookupsResponse() { ResponseStatus = ResponseStatus.Success, ShipmentStates = response.ToList() };
        }

        /// <summary>
        /// Retrieves the Community Transit lookups
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        [ServiceBoundary]
        public GetCommunityTransitLookupsResponse GetCommunityTransitLookups(GetCommunityTransitLookupsRequest request)
        {
            var response = m_LookupsDataProvider.GetCommunityTransitLookups(); 
            return new GetCommunityTransitLookupsResponse(){ResponseStatus = ResponseStatus.Success, CommunityTransits = response.ToList()};
        }

        /// <summary>
        /// Retrieves the Tax Rate lookups
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        [ServiceBoundary]
        public GetTaxRateLookupsResponse GetTaxRateLookups(GetTaxRateLookupsRequest request)
        {
            var response = m_LookupsDataProvider.GetTaxRateLookups(); 
            return new GetTaxRateLookupsResponse(){ResponseStatus = ResponseStatus.Success, TaxRates = response.ToList()};
        }


        #endregion
    }
}
