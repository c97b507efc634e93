using System.Configuration;
using System.ServiceModel;
using CYRETIX.Sequoia.Common.AopPatterns.Aspects;
using CYRETIX.Sequoia.Common.AopPatterns.Extensions;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.DataProvider.Contracts.Decorators;
using CYRETIX.Sequoia.Client.Service.Contracts.FinancialService.ServiceContracts;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Service.Common.ErrorHandler.OperationContractBased;
using CYRETIX.Sequoia.Service.Common.PerformanceInstrumentation;
using CYRETIX.Sequoia.Service.Common.UnitOfWorkManagement;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.ServiceContracts;
using CYRETIX.Sequoia.Service.Common.CacheManagement;
using CYRETIX.Sequoia.Service.Common.VersionManagement.VersionAppender;

namespace CYRETIX.Sequoia.JobCostingService
{
    /// <summary>
    /// 	<para>
    ///         This is the WCF Service class. This class  defines the
    ///         operations callable by clients.
    ///     </para>
    /// 	<para>
    ///         All the functionality it provides is through the classes
    ///         and interfaces.
    ///     </para>
    /// </summary>
    [WorkerThreadPoolBehavior]
    [ServiceBehavior(InstanceContextMode = System.ServiceModel.InstanceContextMode.PerCall)]
    public partial class JobCostingService : IJobCostingService
    {
        #region Public Methods

        #region Charge Code

        /// <summary>
        /// Gets the charge code details.
        /// </summary>
        /// <param name="request">The request object.</param>
        /// <returns>Having the information of the charge code.</returns>
        [OperationErrorHandler]
        [PerformanceInstrumentationAspect(IsLockRequired = true)]
        public GetChargeCodeResponse GetChargeCode(GetChargeCodeRequest request)
        {
            return ExecuteFaultHandledOperation(
                session => JobCostingServiceHelper.GetChargeCodeResponse(request));
        }

        /// <summary>
        /// Gets the collection of charge codes.
        /// </summary>
        /// <param name="request">The request object.</param>
        /// <returns>The collection of charge codes.</returns>
        [OperationErrorHandler]
        [PerformanceInstrumentationAspect(IsLockRequired = true)]
        public GetChargeCodesResponse GetChargeCodes(GetChargeCodesRequest request)
        {
            return ExecuteFaultHandledOperation(session =>
                                                JobCostingServiceHelper.
                                                GetChargeCodesResponse(request));
        }

        /// <summary>
        ///     Updates the charge code.
        /// </summary>
        /// <param name="request">The request object.</param>
        /// <returns>Response object of the updated operation.</returns>
        [OperationErrorHandler]
        [PerformanceInstrumentationAspect(IsLockRequired = true)]
        public UpdateChargeCodeResponse UpdateChargeCode(UpdateChargeCodeRequest request)
        {
            return ExecuteFaultHandledOperation(
                session => JobCostingServiceHelper.UpdateChargeCodeResponse(request));
        }

        #endregion

        #region Exchange Rates

        /// <summary>
        ///     Gets the exchange rates records.
        /// </summary>
        /// <param name="request">The request object.</param>
        /// <returns>The collection of exchange rates.</returns>
        [OperationErrorHandler]
        [PerformanceInstrumentationAspect(IsLockRequired = true)]
        public GetExchangeRatesResponse GetExchangeRates(GetExchangeRatesRequest request)
        {
            return ExecuteFaultHandledOperation(
                session => JobCostingServiceHelper.GetExchangeRatesResponse(request));
        }

        /// <summary>
        ///     Receives the request and gets the relevant exchange rate record.
        /// </summary>
        /// <param name="request">The request object.</param>
        /// <returns>The exchange rate.</returns>
        [OperationErrorHandler]
        [PerformanceInstrumentationAspect(IsLockRequired = true)]
        public GetExchangeRateResponse GetExchangeRate(GetExchangeRateRequest request)
        {
            return ExecuteFaultHandledOperation(
                session => JobCostingServiceHelper.GetExchangeRateResponse(request));
        }

        /// <summary>
        ///     Receives the request and updates the relevant exchange rate record.
        /// </summary>
        /// <param name="request">The request object.</param>
        /// <returns>The response object.</returns>
        [OperationErrorHandler]
        [PerformanceInstrumentationAspect(IsLockRequired = true)]
        public UpdateExchangeRateResponse UpdateExchangeRate(UpdateExchangeRateRequest request)
        {
            return ExecuteFaultHandledOperation(
                session => JobCostingServiceHelper.UpdateExchangeRateResponse(request));
        }

        /// <summary>
        ///     Receives the request and adds the relevant exchange rate record.
        /// </summary>
        /// <param name="request">The request object.</param>
        /// <returns>The response object.</returns>
        [OperationErrorHandler]
        [PerformanceInstrumentationAspect(IsLockRequired = true)]
        public AddExchangeRateResponse AddExchangeRate(AddExchangeRateRequest request)
        {
            return ExecuteFaultHandledOperation(
                session => JobCostingServiceHelper.AddExchangeRateResponse(request));
        }

        #endregion

        #region Term of Payment

        /// <summary>
        ///     Receives the request and gets all termsOfPayment records.
        /// </summary>
        /// <param name="request">The request object.</param>
        /// <returns>The termOfPayment collection.</returns>
        [OperationErrorHandler]
        [PerformanceInstrumentationAspect(IsLockRequired = true)]
        public GetAllTermsOfPaymentResponse GetAllTermsOfPayment(GetAllTermsOfPaymentRequest request)
        {
            return ExecuteFaultHandledOperation(
                session => JobCostingServiceHelper.GetAllTermsOfPaymentResponse(request));
        }

        /// <summary>
        ///     Receives the request and gets a termsOfPayment record.
        /// </summary>
        /// <param name="request">The request object.</param>
        /// <returns>The termsOfPayment.</returns>
        [OperationErrorHandler]
        [PerformanceInstrumentationAspect(IsLockRequired = true)]
        public GetTermsOfPaymentResponse GetTermsOfPayment(GetTermsOfPaymentRequest request)
        {
            return ExecuteFaultHandledOperation(
                session => JobCostingServiceHelper.GetTermsOfPaymentResponse(request));
        }

        /// <summary>
        ///     Receives the request and updates the relevant termsOfPayment record.
        /// </summary>
        /// <param name="request">The request object.</param>
        /// <returns>The response object.</returns>
        [OperationErrorHandler]
        [PerformanceInstrumentationAspect(IsLockRequired = true)]
        public UpdateTermsOfPaymentResponse UpdateTermsOfPayment(UpdateTermsOfPaymentRequest request)
        {
            return ExecuteFaultHandledOperation(
                session => JobCostingServiceHelper.UpdateTermsOfPaymentResponse(request));
        }

        /// <summary>
        ///     Receives the request and adds a TermOfPayment record.
        /// </summary>
        /// <param name="request">The request object.</param>
        /// <returns>The response object.</returns>
        [OperationErrorHandler]
        [PerformanceInstrumentationAspect(IsLockRequired = true)]
        public AddTermsOfPaymentResponse AddTermsOfPayment(AddTermsOfPaymentRequest request)
        {
            return ExecuteFaultHandledOperation(
                session => JobCostingServiceHelper.AddTermsOfPaymentResponse(request));
        }

        #endregion

        #region VAT Codes

        /// <summary>
        ///     Receives the request and gets all VAT codes records.
        /// </summary>
        /// <param name="request">The request object.</param>
        /// <returns>The collection of VAT codes.</returns>
        [OperationErrorHandler]
        [PerformanceInstrumentationAspect(IsLockRequired = true)]
        public GetVatCodesResponse GetVatCodes(GetVatCodesRequest request)
        {
            return ExecuteFaultHandledOperation(
                session => JobCostingServiceHelper.GetVatCodesResponse(request));
        }

        /// <summary>
        ///     Gets the vat code records.
        /// </summary>
        /// <param name="request">The request object.</param>
        /// <returns>The VAT Code Response object.</returns>
        [OperationErrorHandler]
        [PerformanceInstrumentationAspect(IsLockRequired = true)]
        public GetVatCodeResponse GetVatCode(GetVatCodeRequest request)
        {
            return ExecuteFaultHandledOperation(
                session => JobCostingServiceHelper.GetVatCodeResponse(request));
        }

        /// <summary>
        ///     Receives the request and updates the relevant vat code record.
        /// </summary>
        /// <param name="request">The request object.</param>
        /// <returns>The response object.</returns>
        [OperationErrorHandler]
        [PerformanceInstrumentationAspect(IsLockRequired = true)]
        public UpdateVatCodeResponse UpdateVatCode(UpdateVatCodeRequest request)
        {
            return ExecuteFaultHandledOperation(
                session => JobCostingServiceHelper.UpdateVatCodeResponse(request));
        }

        /// <summary>
        ///     Receives the request and adds a vatcode record.
        /// </summary>
        /// <param name="request">The request object.</param>
        /// <returns>The response object.</returns>
        [OperationErrorHandler]
        [PerformanceInstrumentationAspect(IsLockRequired = true)]
        public AddVatCodeResponse AddVatCode(AddVatCodeRequest request)
        {
            return ExecuteFaultHandledOperation(
                session => JobCostingServiceHelper.AddVatCodeResponse(request));
        }

        #endregion

        #region JobCostingDefault

        /// <summary>
        ///     Gets the Crm Job Costing Default values records.
        /// </summary>
        /// <param name="request">The request object.</param>
        /// <returns>The Crm Job Costing Default values records.</returns>
        [OperationErrorHandler]
        [PerformanceInstrumentationAspect(IsLockRequired = true)]
        public GetCrmJobCostingDefaultResponse GetCrmJobCostingDefault(GetCrmJobCostingDefaultRequest request)
        {
            return ExecuteFaultHandledOperation(
                session => JobCostingServiceHelper.GetCrmJobCostingDefaultResponse(request));
        }

        /// <summary>
        /// Saves the crm job costing default.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>Success or failure status.</returns>
        [OperationErrorHandler]
        [PerformanceInstrumentationAspect(IsLockRequired = true)]
        public SaveCrmJobCostingDefaultResponse SaveCrmJobCostingDefault(SaveCrmJobCostingDefaultRequest request)
        {
            return ExecuteFaultHandledOperation(
                session => JobCostingServiceHelper.SaveCrmJobCostingDefaultResponse(request));
        }

        #endregion

        #region Job Costing Header

        /// <summary>
        ///     Gets the Job costing Header values.
        /// </summary>
        /// <param name="request">The request object.</param>
        /// <returns>The Job costing Header values.</returns>
        [OperationErrorHandler]
        [PerformanceInstrumentationAspect(IsLockRequired = true)]
        public GetJobCostingHeaderResponse GetJobCostingHeader(GetJobCostingHeaderRequest request)
        {
            return ExecuteFaultHandledOperation(
                session => JobCostingServiceHelper.GetJobCostingHeaderResponse(request));
        }

        /// <summary>
        /// Saves the JobCostingHeader.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>added/updated values.</returns>
        [OperationErrorHandler]
        [PerformanceInstrumentationAspect(IsLockRequired = true)]
        public SaveJobCostingHeaderResponse SaveJobCostingHeader(SaveJobCostingHeaderRequest request)
        {
            return ExecuteFaultHandledOperation(
                session => JobCostingServiceHelper.SaveJobCostingHeaderResponse(request));
        }

        #endregion

        #region Job Costing Enterprise Configuration

        /// <summary>
        /// Gets the Job costing Enterprise Configuration values.
        /// </summary>
        /// <param name="request">The request object.</param>
        /// <returns>The Job costing Enterprise Configuration values.</returns>
        [OperationErrorHandler]
        [PerformanceInstrumentationAspect(IsLockRequired = true)]
        public GetJobCostingEnterpriseConfigurationResponse GetJobCostingEnterpriseConfiguration(GetJobCostingEnterpriseConfigurationRequest request)
        {
            return ExecuteFaultHandledOperation(
                session => JobCostingServiceHelper.GetJobCostingEnterpriseConfigurationResponse(request));
        }

        #endregion

        #region Get Default Exchange Rate

        /// <summary>
        /// Gets the default exchange rate for currency.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>Exchange Rate.</returns>
        [OperationErrorHandler]
        [PerformanceInstrumentationAspect(IsLockRequired = true)]
        public GetDefaultExchangeRateForCurrencyResponse GetDefaultExchangeRateForCurrency(GetDefaultExchangeRateForCurrencyRequest request)
        {
            return ExecuteFaultHandledOperation(
                session => JobCostingServiceHelper.GetDefaultExchangeRateForCurrencyResponse(request));
        }
        #endregion

        #region Job CostingCachingService

        /// <summary>
        /// Sets the value in the cache.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>The cache key.</returns>
        [OperationErrorHandler]
        [PerformanceInstrumentationAspect(IsLockRequired = true)]
        public AllocateJobCostingCacheKeyResponse AllocateJobCostingCacheKey(AllocateJobCostingCacheKeyRequest request)
        {
            return ExecuteFaultHandledOperation(session => JobCostingServiceCachingFactory.CachingServiceProvider.AllocateJobCostingCacheKey(request.CacheKey));
        }

        /// <summary>
        /// Expires the Job Costing cache.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>The expire cache response.</returns>
        [OperationErrorHandler]
        [PerformanceInstrumentationAspect(IsLockRequired = true)]
        public ExpireJobCostingCacheResponse ExpireJobCostingCache(ExpireJobCostingCacheRequest request)
        {
            return ExecuteFaultHandledOperation(session => JobCostingServiceCachingFactory.CachingServiceProvider.ExpireJobCostingCache(request.CacheKey));
        }

        #endregion

        #region Charge Lines

        /// <summary>
        /// Gets the charge lines.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>Charge lines.</returns>
        [OperationErrorHandler]
        [PerformanceInstrumentationAspect(IsLockRequired = true)]
        public GetChargeLinesResponse GetChargeLines(GetChargeLinesRequest request)
        {
            return ExecuteFaultHandledOperation(
                session => JobCostingServiceHelper.GetChargeLines(request));
        }

        #endregion

        #region Save Sales Invoice

        /// <summary>
        /// Saves the sales invoice.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>The Sales Invoice.</returns>
        [OperationErrorHandler]
        [PerformanceInstrumentationAspect(IsLockRequired = true)]
        public SaveSalesInvoiceResponse SaveSalesInvoice(SaveSalesInvoiceRequest request)
        {
            return ExecuteFaultHandledOperation(
                session => JobCostingServiceHelper.SaveSalesInvoiceResponse(request));
        }

        [OperationErrorHandler]
        public CreateSalesInvoiceResponse CreateSalesInvoice(CreateSalesInvoiceRequest request)
        {
            return
                ExecuteFaultHandledOperation(
                    session =>
                    new CreateSalesInvoiceResponse
                    {
                        ParentWorkItemResponse =
                            ClientManager.
                            CreateWorkItemWithParentResponse(
                                JobCostingServiceHelper.SaveSalesInvoice,
                                null,
                                new WcfPayload(request.Instance),
                                request.ParentWorkItemInstanceId,
                                request.SerialiseOnUpdateProcessingType,
                                request.RequestTimeoutSeconds,
                                WcfPayload.WellKnownKeys.EntityCollection).
                            ParentWorkItemResponse
                    });
        }

        #endregion
        #endregion
    }
}
