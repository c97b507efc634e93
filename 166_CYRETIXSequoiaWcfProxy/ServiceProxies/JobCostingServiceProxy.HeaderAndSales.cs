using System.ServiceModel;

// ReSharper disable CheckNamespace
namespace CYRETIX.Sequoia.WcfProxy.ServiceProxies
{
	public partial class JobCostingServiceProxy : Service.Contracts.JobCostingService.ServiceContracts.IJobCostingService
    {
		#region Public Methods

		/// <summary>
		/// Adds a tax code
		/// </summary>
		/// <param name="request">AddVatCodeRequest object that contians the analysis code text and group name</param>
		/// <returns>AddVatCodeResponse</returns>
		[ExceptionFaultBehaviour]
        public Service.Contracts.JobCostingService.DataContracts.AddVatCodeResponse AddVatCode(Service.Contracts.JobCostingService.DataContracts.AddVatCodeRequest request)
        {
			return (Service.Contracts.JobCostingService.DataContracts.AddVatCodeResponse)ServiceManager.ExecuteMethodAsync(
                nameof(AddVatCode),
                new Service.Contracts.JobCostingService.DataContracts.AddVatCodeResponse(),
				request);
		}

		/// <summary>
		/// Gets CRM job costing default
		/// </summary>
		/// <param name="request">GetCrmJobCostingDefaultRequest object that contains the configuration name</param>
		/// <returns>GetCrmJobCostingDefaultResponse</returns>
		[ExceptionFaultBehaviour]
        public Service.Contracts.JobCostingService.DataContracts.GetCrmJobCostingDefaultResponse GetCrmJobCostingDefault(Service.Contracts.JobCostingService.DataContracts.GetCrmJobCostingDefaultRequest request)
        {
			return (Service.Contracts.JobCostingService.DataContracts.GetCrmJobCostingDefaultResponse)ServiceManager.ExecuteMethodAsync(
                nameof(GetCrmJobCostingDefault),
                new Service.Contracts.JobCostingService.DataContracts.GetCrmJobCostingDefaultResponse(),
				request);
		}

		/// <summary>
		/// Saves a CRM job costing default
		/// </summary>
		/// <param name="request">SaveCrmJobCostingDefaultRequest object that contains the configuration name and Xml</param>
		/// <returns>SaveCrmJobCostingDefaultResponse</returns>
		[ExceptionFaultBehaviour]
        public Service.Contracts.JobCostingService.DataContracts.SaveCrmJobCostingDefaultResponse SaveCrmJobCostingDefault(Service.Contracts.JobCostingService.DataContracts.SaveCrmJobCostingDefaultRequest request)
        {
			return (Service.Contracts.JobCostingService.DataContracts.SaveCrmJobCostingDefaultResponse)ServiceManager.ExecuteMethodAsync(
				nameof(SaveCrmJobCostingDefault),
				new Service.Contracts.JobCostingService.DataContracts.SaveCrmJobCostingDefaultResponse(),
				request);
		}

		/// <summary>
		/// Gets a job costing header
		/// </summary>
		/// <param name="request">GetJobCostingHeaderRequest object that contains the quotation/order/invoice number</param>
		/// <returns>GetJobCostingHeaderResponse</returns>
		[ExceptionFaultBehaviour]
        public Service.Contracts.JobCostingService.DataContracts.GetJobCostingHeaderResponse GetJobCostingHeader(Service.Contracts.JobCostingService.DataContracts.GetJobCostingHeaderRequest request)
        {
			return (Service.Contracts.JobCostingService.DataContracts.GetJobCostingHeaderResponse)ServiceManager.ExecuteMethodAsync(
				nameof(GetJobCostingHeader),
				new Service.Contracts.JobCostingService.DataContracts.GetJobCostingHeaderResponse(),
				request);
		}

		/// <summary>
		/// Saves a job costing header
		/// </summary>
		/// <param name="request">SaveJobCostingHeaderRequest</param>
		/// <returns>SaveJobCostingHeaderResponse</returns>
		[ExceptionFaultBehaviour]
        public Service.Contracts.JobCostingService.DataContracts.SaveJobCostingHeaderResponse SaveJobCostingHeader(Service.Contracts.JobCostingService.DataContracts.SaveJobCostingHeaderRequest request)
        {
			return (Service.Contracts.JobCostingService.DataContracts.SaveJobCostingHeaderResponse)ServiceManager.ExecuteMethodAsync(
				nameof(SaveJobCostingHeader),
				new Service.Contracts.JobCostingService.DataContracts.SaveJobCostingHeaderResponse(),
				request);
		}

		/// <summary>
		/// Gets job costing enterprise configuration
		/// </summary>
		/// <param name="request">GetJobCostingEnterpriseConfigurationRequest object</param>
		/// <returns>GetJobCostingEnterpriseConfigurationResponse</returns>
		[ExceptionFaultBehaviour]
        public Service.Contracts.JobCostingService.DataContracts.GetJobCostingEnterpriseConfigurationResponse GetEnterpriseConfiguration(Service.Contracts.JobCostingService.DataContracts.GetJobCostingEnterpriseConfigurationRequest request)
        {
			return (Service.Contracts.JobCostingService.DataContracts.GetJobCostingEnterpriseConfigurationResponse)ServiceManager.ExecuteMethodAsync(
				nameof(GetEnterpriseConfiguration),
				new Service.Contracts.JobCostingService.DataContracts.GetJobCostingEnterpriseConfigurationResponse(),
				request);
		}

		/// <summary>
		/// Gets the exchange rate for the base currency to the currency specified
		/// </summary>
		/// <param name="request">GetDefaultExchangeRateForCurrencyRequest object that contains the currency to convert to</param>
        /// <returns>GetDefaultExchangeRateForCurrencyResponse</returns>
		[ExceptionFaultBehaviour]
        public Service.Contracts.JobCostingService.DataContracts.GetDefaultExchangeRateForCurrencyResponse GetDefaultExchangeRateForCurrency(Service.Contracts.JobCostingService.DataContracts.GetDefaultExchangeRateForCurrencyRequest request)
        {
			return (Service.Contracts.JobCostingService.DataContracts.GetDefaultExchangeRateForCurrencyResponse)ServiceManager.ExecuteMethodAsync(
				nameof(GetDefaultExchangeRateForCurrency),
				new Service.Contracts.JobCostingService.DataContracts.GetDefaultExchangeRateForCurrencyResponse(),
				request);
		}

		/// <summary>
		/// Allocates a job costing cache key for key-value pair uploads
		/// </summary>
		/// <param name="request">AllocateJobCostingCacheKeyRequest object</param>
		/// <returns>AllocateJobCostingCacheKeyResponse</returns>
		[ExceptionFaultBehaviour]
        public Service.Contracts.JobCostingService.DataContracts.AllocateJobCostingCacheKeyResponse AllocateJobCostingCacheKey(Service.Contracts.JobCostingService.DataContracts.AllocateJobCostingCacheKeyRequest request)
        {
			return (Service.Contracts.JobCostingService.DataContracts.AllocateJobCostingCacheKeyResponse)ServiceManager.ExecuteMethodAsync(
				nameof(AllocateJobCostingCacheKey),
				new Service.Contracts.JobCostingService.DataContracts.AllocateJobCostingCacheKeyResponse(),
				request);
		}

		/// <summary>
		/// Expires the job costing cache
		/// </summary>
		/// <param name="request">ExpireJobCostingCacheRequest object</param>
		/// <returns>ExpireJobCostingCacheResponse</returns>
		[ExceptionFaultBehaviour]
        public Service.Contracts.JobCostingService.DataContracts.ExpireJobCostingCacheResponse ExpireJobCostingCache(Service.Contracts.JobCostingService.DataContracts.ExpireJobCostingCacheRequest request)
        {
			return (Service.Contracts.JobCostingService.DataContracts.ExpireJobCostingCacheResponse)ServiceManager.ExecuteMethodAsync(
				nameof(ExpireJobCostingCache),
				new Service.Contracts.JobCostingService.DataContracts.ExpireJobCostingCacheResponse(),
				request);
		}

		/// <summary>
		/// Gets charge lines for job costing
		/// </summary>
		/// <param name="request">The get charge line request</param>
		/// <returns>The get charge line response</returns>
		[ExceptionFaultBehaviour]
        public Service.Contracts.JobCostingService.DataContracts.GetChargeLinesResponse GetChargeLines(Service.Contracts.JobCostingService.DataContracts.GetChargeLinesRequest request)
        {
			return (Service.Contracts.JobCostingService.DataContracts.GetChargeLinesResponse)ServiceManager.ExecuteMethodAsync(
				nameof(GetChargeLines),
				new Service.Contracts.JobCostingService.DataContracts.GetChargeLinesResponse(),
				request);
		}

		/// <summary>
		/// Saves a sales invoice
		/// </summary>
		/// <param name="request">The save sales invoice request</param>
		/// <returns>The save sales invoice response</returns>
		[ExceptionFaultBehaviour]
        public Service.Contracts.JobCostingService.DataContracts.SaveSalesInvoiceResponse SaveSalesInvoice(Service.Contracts.JobCostingService.DataContracts.SaveSalesInvoiceRequest request)
        {
			return (Service.Contracts.JobCostingService.DataContracts.SaveSalesInvoiceResponse)ServiceManager.ExecuteMethodAsync(
				nameof(SaveSalesInvoice),
				new Service.Contracts.JobCostingService.DataContracts.SaveSalesInvoiceResponse(),
				request);
		}

		/// <summary>
		/// Creates a sales invoice
		/// </summary>
		/// <param name="request">The create sales invoice request</param>
		/// <returns>The create sales invoice response</returns>
		[ExceptionFaultBehaviour]
        public Service.Contracts.JobCostingService.DataContracts.CreateSalesInvoiceResponse CreateSalesInvoice(Service.Contracts.JobCostingService.DataContracts.CreateSalesInvoiceRequest request)
        {
			return (Service.Contracts.JobCostingService.DataContracts.CreateSalesInvoiceResponse)ServiceManager.ExecuteMethodAsync(
				nameof(CreateSalesInvoice),
				new Service.Contracts.JobCostingService.DataContracts.CreateSalesInvoiceResponse(),
				request);
		}

		/// <summary>
		/// Prints a sales invoice
		/// </summary>
		/// <param name="request">The print sales invoice request</param>
		/// <returns>The print sales invoice response</returns>
		[ExceptionFaultBehaviour]
        public Service.Contracts.JobCostingService.DataContracts.PrintSalesInvoiceResponse PrintSalesInvoice(Service.Contracts.JobCostingService.DataContracts.PrintSalesInvoiceRequest request)
        {
			return (Service.Contracts.JobCostingService.DataContracts.PrintSalesInvoiceResponse)ServiceManager.ExecuteMethodAsync(
				nameof(PrintSalesInvoice),
				new Service.Contracts.JobCostingService.DataContracts.PrintSalesInvoiceResponse(),
				request);
		}

		/// <summary>
		/// Generates a sales invoice
		/// </summary>
		/// <param name="request">The generate sales invoice request</param>
		/// <returns>The generate sales invoice response</returns>
		[ExceptionFaultBehaviour]
        public Service.Contracts.JobCostingService.DataContracts.GenerateSalesInvoiceResponse GenerateSalesInvoice(Service.Contracts.JobCostingService.DataContracts.GenerateSalesInvoiceRequest request)
        {
			return (Service.Contracts.JobCostingService.DataContracts.GenerateSalesInvoiceResponse)ServiceManager.ExecuteMethodAsync(
				nameof(GenerateSalesInvoice),
				new Service.Contracts.JobCostingService.DataContracts.GenerateSalesInvoiceResponse(),
				request);
		}

        /// <summary>
        /// Updates the status of a sales invoice
        /// </summary>
        /// <param name="request">The update sales status request</param>
        /// <returns>The update sales status response</returns>
        [ExceptionFaultBehaviour]
        public Service.Contracts.JobCostingService.DataContracts.UpdateSalesStatusResponse UpdateSalesStatus(Service.Contracts.JobCostingService.DataContracts.UpdateSalesStatusRequest request)
        {
            return (Service.Contracts.JobCostingService.DataContracts.UpdateSalesStatusResponse)ServiceManager.ExecuteMethodAsync(
                nameof(UpdateSalesStatus),
                new Service.Contracts.JobCostingService.DataContracts.UpdateSalesStatusResponse(),
                request);
        }

        #endregion
    }
}
