/*
 * Validates job costing charge codes and saves them. Both adding and updating follow the same
 * steps. First the entity's own commit-level validation runs. Then the stored charge codes are
 * checked for a case-insensitive duplicate code. Finally, cost or sale nominal codes are required,
 * depending on the enterprise configuration. All messages are gathered into one list and thrown
 * together as a WCF fault, and the data provider is only called when the list is empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.JobCostingService.Model;
using CYRETIX.Sequoia.Server.Client.ConfigurationService;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts;

namespace CYRETIX.Sequoia.JobCostingService.ChargeCodeImplementation
{
    internal class ChargeCodeImpl
    {
        /// <summary>
        /// One static logger is shared by every instance. It is keyed on ChargeCodeImpl, which is
        /// found by reflection from this field's initializer.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IJobCostingDataProvider m_JobCostingDataProvider;
        private readonly IJobCostingConfigurationServiceClient m_JobCostingConfigurationServiceClient;

        internal ChargeCodeImpl(IDomainEntitiesProvider domainEntitiesProvider, IJobCostingDataProvider jobCostingDataProvider,
            IJobCostingConfigurationServiceClient jobCostingConfigurationServiceClient)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_JobCostingDataProvider = jobCostingDataProvider;
            m_JobCostingConfigurationServiceClient = jobCostingConfigurationServiceClient;
        }

        internal IJobCostingChargeCodeData AddChargeCode(IChargeCode chargeCode)
        {
            // Errors are collected here rather than thrown, so the caller gets every problem in a
            // single fault.
            var validationErrors = Validate(chargeCode);
            var chargeCodeToCreate = chargeCode.ToData();

            var chargeCodes = m_JobCostingDataProvider.GetChargeCodes();

            // A null result from the provider is treated as no existing codes. Case is ignored, so
            // a new "lab" clashes with a stored "LAB".
            if (chargeCodes != null && chargeCodes.Any(x => x.Code.Equals(chargeCodeToCreate.Code, StringComparison.InvariantCultureIgnoreCase)))
            {
                validationErrors.Add("Charge code cannot be duplicate");
            }

            ValidateCostSaleNominalCodes(chargeCodeToCreate, validationErrors);

            if (validationErrors.Any())
            {
                // The fault carries the whole error list, so a client can show every message at
                // once.
                throw new FaultException<JobCostingChargeCodeValidationFault>(new JobCostingChargeCodeValidationFault
                                                                          {
                                                                              ValidationErrors = validationErrors
                                                                          }, 
                    new FaultReason("Add charge code failed validation"));
            }

            Logger.Debug(x => x.Message("About to create chargecode with code [{0}]", chargeCodeToCreate.Code));

            // Returns the record produced by the provider rather than the input.
            return m_JobCostingDataProvider.AddChargeCode(chargeCodeToCreate);
        }

        internal void UpdateChargeCode(IChargeCode chargeCode)
        {
            var validationErrors = Validate(chargeCode);
            var chargeCodeToUpdate = chargeCode.ToData();

            var chargeCodes = m_JobCostingDataProvider.GetChargeCodes();

            // The record being updated is excluded by id, so keeping its own code is allowed. For
            // example, updating record A with code "LAB" only fails if a different record already
            // holds "lab".
            if (chargeCodes != null && chargeCodes.Any(x => x.ChargeCodeId != chargeCodeToUpdate.ChargeCodeId
                && x.Code.Equals(chargeCodeToUpdate.Code, StringComparison.InvariantCultureIgnoreCase)))
            {
                validationErrors.Add("Code already exists on another Charge Code record");
            }

            ValidateCostSaleNominalCodes(chargeCodeToUpdate, validationErrors);

            if (validationErrors.Any())
            {
                throw new FaultException<JobCostingChargeCodeValidationFault>(new JobCostingChargeCodeValidationFault
                                                                          {
                                                                              ValidationErrors = validationErrors
                                                                          }, 
                    new FaultReason("Update charge code failed validation"));
            }

            Logger.Debug(x => x.Message("About to update chargecode with code [{0}]", chargeCodeToUpdate.Code));

            m_JobCostingDataProvider.UpdateChargeCode(chargeCodeToUpdate);
        }

        private void ValidateCostSaleNominalCodes(IJobCostingChargeCodeData chargeCode, IList<string> validationErrors)
        {
           // The configuration is fetched again on each add or update. A null configuration skips
           // both nominal code checks.
           var jobCostingConfig = m_JobCostingConfigurationServiceClient.GetEnterpriseConfiguration();
           if (jobCostingConfig == null)
           {
               return;
           }

           if (jobCostingConfig.TransferPurchaseInvoiceDataToAccountingSystem)
           {
               // The Trim check also rejects whitespace-only values such as "   ".
               if (string.IsNullOrEmpty(chargeCode.CostNominalCode) || chargeCode.CostNominalCode.Trim().Length == 0)
               {
                   validationErrors.Add("JobCosting Charge Code Cost Nominal Code is mandatory");
               }
           }

           // This check is independent of the purchase-invoice flag. If both transfers are
           // enabled, both nominal codes are required and both errors can be reported together.
           if (jobCostingConfig.TransferSalesInvoiceDataToAccountingSystem)
           {
               if (string.IsNullOrEmpty(chargeCode.SaleNominalCode) || chargeCode.SaleNominalCode.Trim().Length == 0)
               {
                   validationErrors.Add("JobCosting Charge Code Sale Nominal Code is mandatory");
               }
           }
        }

        private IList<string> Validate(IChargeCode objectToValidate)
        {
            var validationErrors = new List<string>();
            // Asks the entity for its commit-time validation, limited by Error level and the
            // up-to-specified-level mode.
            var validationContext = new ValidationContext
                                        {
                                            ValidationLevel = ValidationLevel.Error,
                                            ValidationMode = ValidationMode.UpToSpecifiedLevel,
                                            ValidationType = ValidationType.Commit
                                        };

            // Only each error's message text is kept, and it goes into the list that the callers
            // append their own checks to.
            foreach (IValidationError validationError in objectToValidate.Validate(validationContext).ToList())
            {
                validationErrors.Add(validationError.ErrorMessage);
            }

            return validationErrors;
        }
    }
}
