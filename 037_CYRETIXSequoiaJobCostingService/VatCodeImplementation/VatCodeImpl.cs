/*
 * Validates VAT code entities before passing them to the job costing data provider to add or
 * update. Each public method gathers every problem into one list: entity rule errors from
 * Validate, a case-insensitive code clash with stored codes, and a missing accounts code when the
 * enterprise configuration requires one. Any error produces one FaultException carrying the whole
 * list, and nothing is written; otherwise the converted data goes to the provider.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.JobCostingService.Model;
using CYRETIX.Sequoia.Server.Client.ConfigurationService;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts;
using ValidationType = CYRETIX.Sequoia.Common.Domain.Validation.ValidationType;

namespace CYRETIX.Sequoia.JobCostingService.VatCodeImplementation
{
    internal class VatCodeImpl
    {
        private readonly IJobCostingDataProvider m_JobCostingDataProvider;
        private readonly IJobCostingConfigurationServiceClient m_JobCostingConfigurationServiceClient;

        public VatCodeImpl(IJobCostingDataProvider jobCostingDataProvider, IJobCostingConfigurationServiceClient jobCostingConfigurationServiceClient)
        {
            m_JobCostingDataProvider = jobCostingDataProvider;
            m_JobCostingConfigurationServiceClient = jobCostingConfigurationServiceClient;
        }

        internal IJobCostingVatCodeData AddVatCode(IVatCode vatCode)
        {
            var validationErrors = Validate(vatCode);

            // Conversion to data happens before the duplicate check because the comparison uses
            // the converted Code.
            var vatCodeToCreateData = vatCode.ToData();

            var vatCodes = m_JobCostingDataProvider.GetVatCodes();
            // The comparison ignores case, so an existing code "S" blocks adding "s"; a null list
            // from the provider skips the check.
            if (vatCodes != null && vatCodes.Any(x => x.Code.Equals(vatCodeToCreateData.Code, StringComparison.InvariantCultureIgnoreCase)))
            {
                validationErrors.Add("Job Costing VAT Code cannot be duplicate");
            }

            if (!IsValidAccountsCode(vatCodeToCreateData.AccountsCode))
            {
                validationErrors.Add("Job Costing VAT Code Accounts Code is mandatory");
            }

            if (validationErrors.Any())
            {
                throw new System.ServiceModel.FaultException<JobCostingVatCodeValidationFault>(new JobCostingVatCodeValidationFault
                                                                                                   {
                                                                                                       ValidationErrors = validationErrors
                                                                                                   }, new System.ServiceModel.FaultReason("Add vat code failed validation"));
            }

            Logger.Debug(x => x.Message("About to create vatcode with code [{0}]", vatCodeToCreateData.Code));

            // Reached only when no errors were collected; the provider's returned record is passed
            // back to the caller.
            return m_JobCostingDataProvider.AddVatCode(vatCodeToCreateData);
        }

        internal void UpdateVatCode(IVatCode vatCode)
        {
            var validationErrors = Validate(vatCode);

            var vatCodeToUpdate = vatCode.ToData();

            var vatCodes = m_JobCostingDataProvider.GetVatCodes();
            // The record being updated is excluded by id: saving record 5 with its own code "S"
            // passes, but if record 7 already holds "s" it fails.
            if (vatCodes != null && vatCodes.Any(x => (x.VatCodeId != vatCodeToUpdate.VatCodeId) && x.Code.Equals(vatCodeToUpdate.Code, StringComparison.InvariantCultureIgnoreCase)))
            {
                validationErrors.Add("Job Costing VAT Code already exists on another VAT Code record");
            }

            if (!IsValidAccountsCode(vatCodeToUpdate.AccountsCode))
            {
                validationErrors.Add("Job Costing VAT Code Accounts Code is mandatory");
            }

            if (validationErrors.Any())
            {
                throw new System.ServiceModel.FaultException<JobCostingVatCodeValidationFault>(new JobCostingVatCodeValidationFault
                {
                    ValidationErrors = validationErrors                           
                }, new System.ServiceModel.FaultReason("Update VAT Code failed validation"));
            }

            Logger.Debug(x => x.Message("About to update vatcode with code [{0}]", vatCodeToUpdate.Code));

            m_JobCostingDataProvider.UpdateVatCode(vatCodeToUpdate);
        }

        /// <summary>
        /// Returns a fresh mutable list so the callers can append their own checks to the entity's
        /// rule errors.
        /// </summary>
        private IList<string> Validate(IVatCode objectToValidate)
        {
            IList<string> validationErrors = new List<string>();

            // Each result returned under this commit context contributes its ErrorMessage; the
            // results are materialised with ToList before copying.
            var validationContext = new Common.Domain.Validation.OnDemand.ValidationContext
            {
                ValidationLevel = ValidationLevel.Error,
                ValidationMode = ValidationMode.UpToSpecifiedLevel,
                ValidationType = ValidationType.Commit
            };

            var validationResult = objectToValidate.Validate(validationContext).ToList();

            foreach (var item in validationResult)
            {
                validationErrors.Add(item.ErrorMessage);
            }

            return validationErrors;
        }

        /// <summary>
        /// A non-empty code passes without contacting configuration. An empty or null code fails
        /// only when the enterprise configuration is returned and has
        /// TransferPurchaseInvoiceDataToAccountingSystem set; a null configuration counts as valid.
        /// </summary>
        private bool IsValidAccountsCode(string accountsCode)
        {
            if (!string.IsNullOrEmpty(accountsCode))
            {
                return true;
            }

            var jobCostingEnterpriseConfiguration = m_JobCostingConfigurationServiceClient.GetEnterpriseConfiguration();

            if (jobCostingEnterpriseConfiguration != null && jobCostingEnterpriseConfiguration.TransferPurchaseInvoiceDataToAccountingSystem)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Declared static so every instance shares one logger, named after the declaring type
        /// found by reflection, VatCodeImpl.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
    }
}
