using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.AccessControl;
using System.Security.Permissions;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.AopPatterns;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.DataTransferObjects.Common;
using CYRETIX.Sequoia.Common.Domain.DataTransferObjects.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.DataTransferObjects.JobCosting.Filters;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Enums;
using CYRETIX.Sequoia.Common.Domain.Exceptions;
using CYRETIX.Sequoia.Common.Domain.Filters;
using CYRETIX.Sequoia.Common.Domain.Filters.Servicing;
using CYRETIX.Sequoia.Common.Domain.Responsaibilities;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.PostSharpExtensions;
using CYRETIX.Sequoia.Server.Client.ConfigurationService;
using CYRETIX.Sequoia.Service.Common.Extensions;
using CYRETIX.Sequoia.Service.Common.SecureUser;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.ServiceContracts.ServiceErrorHandler;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.ServiceContracts.ServiceErrorHandler.TypeBehaviors;
using Omu.ValueInjecter;
using Omu.ValueInjecter.Injections;
using PostSharp.Aspects;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Common.LazyProperty;
using CYRETIX.Sequoia.Common.Domain.Localisation;
using CYRETIX.Sequoia.Common.Domain.Selectors;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Attributes;
using CYRETIX.Sequoia.Common.Exceptions;
using CYRETIX.Sequoia.Service.Common.Extensions.Security;

namespace CYRETIX.Sequoia.JobCostingService
{
	public partial class JobCostingService : IJobCostingService
	{
		[OperationBehavior(TransactionScopeRequired = false)]
		[TimeMethod("JobCostingService.GetDefaultExchangeRateForCurrency")]
		public GetDefaultExchangeRateForCurrencyResponse GetDefaultExchangeRateForCurrency(
			GetDefaultExchangeRateForCurrencyRequest request)
		{
			return null;
		}

		[OperationBehavior(TransactionScopeRequired = true)]
		[TimeMethod]
		public AllocateJobCostingCacheKeyResponse AllocateJobCostingCacheKey(AllocateJobCostingCacheKeyRequest request)
		{
			return null;
		}

		[OperationBehavior(TransactionScopeRequired = true)]
		[TimeMethod]
		public ExpireJobCostingCacheResponse ExpireJobCostingCache(ExpireJobCostingCacheRequest request)
		{
			return null;
		}

		#region Purchase Invoice		

		[OperationBehavior(TransactionScopeRequired = false)]
		[TimeMethod]
		public GetChargeLinesResponse GetChargeLines(GetChargeLinesRequest request)
		{
			return null;
		}

		#endregion

		#region Sales Invoice

		[OperationBehavior(TransactionScopeRequired = true)]
		[TimeMethod]
		public SaveSalesInvoiceResponse SaveSalesInvoice(SaveSalesInvoiceRequest request)
		{
			return null;
		}


		[OperationBehavior(TransactionScopeRequired = false)]
		[TimeMethod]
		public CreateSalesInvoiceResponse CreateSalesInvoice(CreateSalesInvoiceRequest request)
		{
			return null;
		}

		[OperationBehavior(TransactionScopeRequired = true)]
		[TimeMethod]
		public PrintSalesInvoiceResponse PrintSalesInvoice(PrintSalesInvoiceRequest request)
		{
			return null;
		}

		[OperationBehavior(TransactionScopeRequired = true)]
		[ServiceFaultBehavior]
		[TimeMethod]
		public GenerateSalesInvoiceResponse GenerateSalesInvoice(GenerateSalesInvoiceRequest request)
		{
			return null;
		}

		#endregion

		[OperationBehavior(TransactionScopeRequired = true)]
		[ServiceFaultBehavior]
		[TimeMethod]
		public UpdateSalesStatusResponse UpdateSalesStatus(UpdateSalesStatusRequest request)
		{
			return null;
		}

		#region Purchase Invoice

		[OperationBehavior(TransactionScopeRequired = true)]
		[TimeMethod]
		public CreatePurchaseInvoiceResponse CreatePurchaseInvoice(CreatePurchaseInvoiceRequest request)
		{
			return null;
		}

		private IList<string> ValidatePurchaseInvoice(IPurchaseInvoice objectToValidate)
		{
			var validationErrors = new List<string>();

			var validationContext = new ValidationContext
			{
				ValidationMode = ValidationMode.Enabled,
				ValidationLevel = ValidationLevel.Error,
				ValidationType = ValidationType.Update
			};

			var validationFailures = objectToValidate.Validate(validationContext);
			foreach (var validationFailure in validationFailures.ToList())
			{
				validationErrors.Add(validationFailure.ErrorMessage);
			}

			DetermineEnterpriseSettings(objectToValidate, validationErrors);

			return validationErrors;
		}

		private void DetermineEnterpriseSettings(IPurchaseInvoice objectToValidate, IList<string> validationErrors)
		{
			var enterpriseConfiguration = JobCostingConfigurationServiceClient.GetEnterpriseConfiguration();
			if (enterpriseConfiguration.TransferPurchaseInvoiceDataToAccountingSystem && string.IsNullOrEmpty(objectToValidate.SupplierAccountCode))
			{
				validationErrors.Add("The 'Transfer Purchase Invoice to Account System' option has been enabled in the MMC. You must supply a Supplier Account Code");
				Logger.Debug(x => x.Message("Unable to transfer data to accounting system as no supplier account code has been supplied abd the transfer purchase invoice to account system is enabled"));
			}
		}

		#endregion

		#region Site Configuration

		[OperationBehavior(TransactionScopeRequired = true)]
		[TimeMethod]
		public GetJobCostingSiteConfigurationResponse GetSiteConfiguration(GetJobCostingSiteConfigurationRequest request)
		{
			return null;
		}

		#endregion

		#region Puchase Invoice

		[OperationBehavior(TransactionScopeRequired = false)]
		[TimeMethod]
		public GetPurchaseInvoiceResponse GetPurchaseInvoice(GetPurchaseInvoiceRequest request)
		{
			return null;
		}

		private string GetSupplierShortCode(ISequoiaEntityLookupService lookupService, Guid supplierId)
		{
			var supplier = lookupService.GetSingleLookup<IAccountLookup>(string.Format("Id = '{0}'", supplierId));

			if (supplier == null)
			{
				return string.Empty;
			}

			return supplier.ShortCode;
		}

		[OperationBehavior(TransactionScopeRequired = true)]
		[TimeMethod]
		public SavePurchaseInvoiceResponse SavePurchaseInvoice(SavePurchaseInvoiceRequest request)
		{
			return null;
		}
		#endregion
	}
}
