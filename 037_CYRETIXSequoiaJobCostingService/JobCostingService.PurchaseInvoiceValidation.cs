using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.AccessControl;
using System.Security.Permissions;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.AopPatterns;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Server.Client.ConfigurationService;
using CYRETIX.Sequoia.Service.Common.Extensions;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.ServiceContracts;
using Omu.ValueInjecter;
using Omu.ValueInjecter.Injections;
using PostSharp.Aspects;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;

namespace CYRETIX.Sequoia.JobCostingService
{
	public partial class JobCostingService : IJobCostingService
	{
		// GetDefaultExchangeRateForCurrency, AllocateJobCostingCacheKey, ExpireJobCostingCache: empty placeholders of operations that build in other pieces of this class (JobCostingService.cs, src/Sources/…/JobCostingService.cs, JobCostingService.Invoices.svc.cs)

		#region Purchase Invoice		

		// GetChargeLines: empty placeholders of operations that build in other pieces of this class (JobCostingService.cs, src/Sources/…/JobCostingService.cs, JobCostingService.Invoices.svc.cs)

		#endregion

		#region Sales Invoice

		// SaveSalesInvoice, CreateSalesInvoice, PrintSalesInvoice, GenerateSalesInvoice: empty placeholders of operations that build in other pieces of this class (JobCostingService.cs, src/Sources/…/JobCostingService.cs, JobCostingService.Invoices.svc.cs)

		#endregion

		// UpdateSalesStatus: empty placeholders of operations that build in other pieces of this class (JobCostingService.cs, src/Sources/…/JobCostingService.cs, JobCostingService.Invoices.svc.cs)

		#region Purchase Invoice

		// CreatePurchaseInvoice: empty placeholders of operations that build in other pieces of this class (JobCostingService.cs, src/Sources/…/JobCostingService.cs, JobCostingService.Invoices.svc.cs)

		private IList<string> ValidatePurchaseInvoice(IPurchaseInvoice objectToValidate)
		{
			var validationErrors = new List<string>();

			var validationContext = new ValidationContext
			{
				ValidationMode = ValidationMode.UpToSpecifiedLevel,
				ValidationLevel = ValidationLevel.Error,
				ValidationType = ValidationType.Commit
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

		// GetSiteConfiguration: empty placeholders of operations that build in other pieces of this class (JobCostingService.cs, src/Sources/…/JobCostingService.cs, JobCostingService.Invoices.svc.cs)

		#endregion

		#region Puchase Invoice

		// GetPurchaseInvoice: empty placeholders of operations that build in other pieces of this class (JobCostingService.cs, src/Sources/…/JobCostingService.cs, JobCostingService.Invoices.svc.cs)

		private string GetSupplierShortCode(ISequoiaEntityLookupService lookupService, Guid supplierId)
		{
			var supplier = lookupService.GetSingleLookup<IAccountLookup>(string.Format("Id = '{0}'", supplierId));

			if (supplier == null)
			{
				return string.Empty;
			}

			return supplier.ShortCode;
		}

		// SavePurchaseInvoice: empty placeholders of operations that build in other pieces of this class (JobCostingService.cs, src/Sources/…/JobCostingService.cs, JobCostingService.Invoices.svc.cs)
		#endregion
	}
}
