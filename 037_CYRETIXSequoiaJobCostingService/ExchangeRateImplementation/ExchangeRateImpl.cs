/*
 * Adds and updates exchange rates after combining two kinds of checks: the domain object's own
 * commit-level validation and rules checked against every stored rate. Rate codes must be unique
 * under case-insensitive invariant comparison, and a currency may have at most one default rate.
 * All failures are gathered into one list and thrown together as a WCF FaultException, so nothing
 * is written unless every check passes. An update leaves the record's own id out of both
 * cross-record checks, so saving an unchanged rate succeeds.
 */
namespace CYRETIX.Sequoia.JobCostingService.ExchangeRateImplementation {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.ServiceModel;
    using System.Transactions;

    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Common.Domain.Validation;
    using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
    using CYRETIX.Sequoia.DataProvider.Contracts;
    using CYRETIX.Sequoia.DataProvider.Contracts.Model;
    using CYRETIX.Sequoia.JobCostingService.Model;
    using CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts;

    internal class ExchangeRateImpl {
        readonly IJobCostingDataProvider m_JobCostingDataProvider;

        /// <summary>
        /// One logger per declaring type, shared by all instances.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public ExchangeRateImpl(IJobCostingDataProvider jobCostingDataProvider) {
            m_JobCostingDataProvider = jobCostingDataProvider;
        }   

        /// <summary>
        /// Adds the exchange rate code.
        /// </summary>
        /// <param name="exchangeRate">The exchange rate.</param>
        internal IJobCostingExchangeRateData AddExchangeRate(CYRETIX.Sequoia.Common.Domain.Entities.JobCosting.IExchangeRate exchangeRate){
           // Validate returns a mutable list, so the cross-record rules below can add to it.
           var validationErrors = Validate(exchangeRate);
           var exchangeRateToCreateData = exchangeRate.ToData();

           // Every stored rate is fetched for the checks; a null result counts as no existing
           // rates.
           var exchangeRates = m_JobCostingDataProvider.GetExchangeRates();

           // Example: a stored code "usd1" blocks a new code "USD1".
           if (exchangeRates != null && exchangeRates.Any(x => x.RateCode.Equals(exchangeRateToCreateData.RateCode, StringComparison.InvariantCultureIgnoreCase)))
           {
               validationErrors.Add("Exchange rate code cannot be duplicate");
           }

           // Only checked when the new rate is a default. A rate that breaks both rules reports
           // both messages.
           if (exchangeRateToCreateData.IsDefault && exchangeRates != null && exchangeRates.Any(x => x.CurrencyId == exchangeRateToCreateData.CurrencyId && x.IsDefault))
           {
               validationErrors.Add("Default already set for this currency");
           }

           // Nothing is sent to the provider unless the list is empty.
           if (validationErrors.Any()) {
               var fault = new JobCostingExchangeRateValidationFault() { ValidationErrors = validationErrors };
               throw new FaultException<JobCostingExchangeRateValidationFault>(fault, new FaultReason("Add exchange rate code failed validation"));
           }

           Logger.Debug(m => m.Message("About to create exchangerate with rate code [{0}]", exchangeRateToCreateData.RateCode));

           var result = m_JobCostingDataProvider.AddExchangeRate(exchangeRateToCreateData);

           return result;
       }

        internal void UpdateExchangeRate(CYRETIX.Sequoia.Common.Domain.Entities.JobCosting.IExchangeRate exchangeRate){
            var validationErrors = Validate(exchangeRate);

            var exchangeRateToUpdate = exchangeRate.ToData();

            var exchangeRates = m_JobCostingDataProvider.GetExchangeRates();

            // Excluding the record's own id lets a rate keep its current code, while taking
            // another record's code, in any case, still fails.
            if (exchangeRates != null && exchangeRates.Any(x => x.ExchangeRateId != exchangeRateToUpdate.ExchangeRateId && x.RateCode.Equals(exchangeRateToUpdate.RateCode, StringComparison.InvariantCultureIgnoreCase)))
            {
                validationErrors.Add("Rate code already exists on another Exchange Rate record");
            }

            // As with the code check, the record being updated never conflicts with itself as the
            // currency's default.
            if (exchangeRateToUpdate.IsDefault && exchangeRates != null && exchangeRates.Any(x => x.ExchangeRateId != exchangeRateToUpdate.ExchangeRateId && x.CurrencyId == exchangeRateToUpdate.CurrencyId && x.IsDefault))
            {
                validationErrors.Add("Default already set for this currency");
            }

            if (validationErrors.Any()) {
                 var fault = new JobCostingExchangeRateValidationFault() { ValidationErrors = validationErrors };
                 throw new FaultException<JobCostingExchangeRateValidationFault>(fault, new FaultReason("Update Exchange Rate failed validation"));
             }

            Logger.Debug(m => m.Message("About to update exchangerate with rate code [{0}]", exchangeRateToUpdate.RateCode));
                
            // The provider call returns nothing, so neither does this method.
            m_JobCostingDataProvider.UpdateExchangeRate(exchangeRateToUpdate);
       }

        private IList<string> Validate(CYRETIX.Sequoia.Common.Domain.Entities.JobCosting.IExchangeRate objectToValidate){
            var validationErrors = new List<String>();
            var validationContext = new ValidationContext { ValidationLevel = ValidationLevel.Error, ValidationMode = ValidationMode.UpToSpecifiedLevel, ValidationType = ValidationType.Commit };

            //Test entire Exchange Rate object
            var customFieldValidationErrors = objectToValidate.Validate(validationContext).ToList();
            // Each error is reduced to its message text for the fault contract.
            foreach (IValidationError validationError in customFieldValidationErrors) {
                validationErrors.Add(validationError.ErrorMessage);
            }

            return validationErrors;
        }
    }
}
