using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Service.Contracts.LookupService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.LookupService.ServiceContracts;
using System.ServiceModel;

namespace CYRETIX.Sequoia.LookupService
{
    /// <summary>
    /// Lookup service layer class
    /// </summary>
    public partial class LookupService : ILookupService
    {
        #region Implemented Interfaces

        #region ILookupService

        /// <summary>
        /// Gets the accrual status lookups.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>
        /// The response for the get accrual status request
        /// </returns>
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetAccrualStatusLookupsResponse GetAccrualStatusLookups(GetAccrualStatusLookupsRequest request)
        {
            return new GetAccrualStatusLookupsResponse { AccrualStatusList = m_LookupsDataProvider.GetAccrualStatusLookups() };
        }

        /// <summary>
        /// Gets the sale status lookups.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>
        /// The response for the get sale status request
        /// </returns>
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetSaleStatusLookupsResponse GetSaleStatusLookups(GetSaleStatusLookupsRequest request)
        {
            return new GetSaleStatusLookupsResponse { SaleStatusList = m_LookupsDataProvider.GetSaleStatusLookups() };
        }

        /// <summary>
        /// Gets the JobCosting VatCode lookups.
        /// </summary>
        /// <param name="request">The request.</param>
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetJobCostingVatCodeLookupsResponse GetJobCostingVatCodeLookups(GetJobCostingVatCodeLookupsRequest request)
        {
            return new GetJobCostingVatCodeLookupsResponse { VatCodes = m_LookupsDataProvider.GetJobCostingVatCodeLookups() };
        }
        
        /// <summary>
        /// Gets the air waybill text lookups.
        /// </summary>
        /// <param name="request">The request.</param>
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetAirWaybillTextLookupsResponse GetAirWaybillTextLookups(GetAirWaybillTextLookupsRequest request)
        {
            return new GetAirWaybillTextLookupsResponse { AirWaybillTextList = m_LookupsDataProvider.GetAirWaybillTextLookups() };
        }

        /// <summary>
        /// Gets the job costing sales invoice status lookups.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>
        /// The response for the get job costing sales invoice status request
        /// </returns>
        public GetJobCostingSalesInvoiceStatusLookupsResponse GetJobCostingSalesInvoiceStatusLookups(GetJobCostingSalesInvoiceStatusLookupsRequest request)
        {
            Logger.Debug("Querying for Job Costing Sales Invoice Status");

            if (string.IsNullOrEmpty(request.Query?.QueryValue))
            {
                return new GetJobCostingSalesInvoiceStatusLookupsResponse { JobCostingSalesInvoiceStatusList = m_LookupsDataProvider.GetJobCostingSalesInvoiceStatusLookups() };
            }

            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));

            return new GetJobCostingSalesInvoiceStatusLookupsResponse { JobCostingSalesInvoiceStatusList = m_LookupsDataProvider.GetJobCostingSalesInvoiceStatusLookups(request.Query.QueryValue) };
        }

        /// <summary>
        /// Get Job costings the terms of payment lookups for filtering.
        /// </summary>
        /// <param name="request">The request with search parameter</param>
        /// <returns> Terms of payments response </returns>
        public GetJobCostingTermsOfPaymentLookupsResponse GetJobCostingTermsOfPaymentLookups(GetJobCostingTermsOfPaymentLookupsRequest request)
        {
            Logger.Debug("Querying for Job Costing Terms of Payment");

            if (string.IsNullOrEmpty(request.Query?.QueryValue))
            {
                return new GetJobCostingTermsOfPaymentLookupsResponse { JobCostingTermsOfPaymentList = m_LookupsDataProvider.GetJobCostingTermsOfPaymentLookups() };
            }

            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));

            return new GetJobCostingTermsOfPaymentLookupsResponse { JobCostingTermsOfPaymentList = m_LookupsDataProvider.GetJobCostingTermsOfPaymentLookups(request.Query.QueryValue) };
        }

        /// <summary>
        /// Gets the JobCosting chargecode lookup data.
        /// </summary>
        /// <param name="request">The request.</param>
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetJobCostingChargeCodeLookupsResponse GetJobCostingChargeCodeLookups(GetJobCostingChargeCodeLookupsRequest request)
        {
            return new GetJobCostingChargeCodeLookupsResponse { JobCostingChargeCodeList = m_LookupsDataProvider.GetJobCostingChargeCodeLookups() };
        }

        /// <summary>
        /// Gets the purchase-invoice status lookups.
        /// </summary>
        /// <param name="request">The request</param>
        /// <returns>The Purchase-Invoice status lookups</returns>
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetPurchaseInvoiceStatusLookupsResponse GetPurchaseInvoiceStatusLookups(GetPurchaseInvoiceStatusLookupsRequest request)
        {
            return new GetPurchaseInvoiceStatusLookupsResponse { PurchaseInvoiceStatusList = m_LookupsDataProvider.GetPurchaseInvoiceStatusLookups() };
        }

        /// <summary>
        /// Gets the Actual Cost status lookups.
        /// </summary>
        /// <param name="request">The request</param>
        /// <returns>The Actual Cost status lookups</returns>
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetActualCostStatusLookupsResponse GetActualCostStatusLookups(GetActualCostStatusLookupsRequest request)
        {
            return new GetActualCostStatusLookupsResponse { ActualCostStatusList = m_LookupsDataProvider.GetActualCostStatusLookups() };
        }

        /// <summary>
        /// Gets the Transfer Batch status lookups.
        /// </summary>
        /// <param name="request">The request</param>
        /// <returns>The Transfer Batch status lookups</returns>
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetTransferBatchStatusLookupsResponse GetTransferBatchStatusLookups(GetTransferBatchStatusLookupsRequest request)
        {
            return new GetTransferBatchStatusLookupsResponse { TransferBatchStatusList = m_LookupsDataProvider.GetTransferBatchStatusLookups() };
        }

        /// <summary>
        /// Gets the Accounting System lookups.
        /// </summary>
        /// <param name="request">The request</param>
        /// <returns>The Accounting System lookups</returns>
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetAccountingSystemLookupsResponse GetAccountingSystemLookups(GetAccountingSystemLookupsRequest request)
        {
            return new GetAccountingSystemLookupsResponse { AccountingSystemList = m_LookupsDataProvider.GetAccountingSystemLookups() };
        }

        /// <summary>
        /// Gets the Movement Guarantee status lookups.
        /// </summary>
        /// <param name="request">The request</param>
        /// <returns>The Movement Guarantee status lookups</returns>
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetMovementGuaranteeStatusLookupResponse GetMovementGuaranteeStatusLookups(GetMovementGuaranteeStatusLookupRequest request)
        {
            return new GetMovementGuaranteeStatusLookupResponse { MovementGuaranteeStatusList = m_LookupsDataProvider.GetMovementGuaranteeStatusLookups() };
        }

        /// <summary>
        /// Gets the Job Costing Exchange Rate lookups.
        /// </summary>
        /// <param name="request">The request</param>
        /// <returns>The Job Costing Exchange Rate lookups</returns>
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetJobCostingExchangeRateLookupResponse GetJobCostingExchangeRateLookups(GetJobCostingExchangeRateLookupRequest request)
        {
            return new GetJobCostingExchangeRateLookupResponse { ExchangeRates = m_LookupsDataProvider.GetJobCostingExchangeRateLookups() };
        }

        #endregion ILookupService

        #endregion Implemented Interfaces
    }
}
