/*
 * Confirms at commit that the currency on a stock record item's associated stock item exists as a
 * currency lookup. The query goes through the lookup service passed to the constructor. Items with
 * no associated stock item, or with a null or empty currency, pass without any lookup.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.CustomsWarehouse
{
    public class StockRecordItemCurrencyMustBeValidRule : OnDemandValidationRuleBase<IStockRecordItem>
    {
        /// <summary>
        /// Set once by the constructor and used for every validation. The rule does not check it
        /// for null.
        /// </summary>
        private readonly ISequoiaEntityLookupService m_LookupService;

        public override IEnumerable<ValidationType> ValidationTypes 
        {
            get 
            {
                yield return ValidationType.Commit;
            }
        }

        public override ValidationLevel ValidationLevel
        {
            get { return ValidationLevel.Error; }
        }

        public override string ErrorMessage
        {
            get { return Resources.StockRecordItemCurrencyValidationRuleErrorMessage; }
        }

        public StockRecordItemCurrencyMustBeValidRule(ISequoiaEntityLookupService lookupService)
        {
            m_LookupService = lookupService;
        }

        public override bool DoValidation(IStockRecordItem objectToValidate, IValidationContext context)
        {
            if (objectToValidate.AssociatedStockItem == null || string.IsNullOrEmpty(objectToValidate.AssociatedStockItem.Currency))
            {
                return true;
            }

            // Each single quote is doubled so that a quote in the code stays inside the quoted
            // literal of the filter string. For example, O'X is sent as O''X.
            string currencyLiteral = objectToValidate.AssociatedStockItem.Currency.Replace("'", "''");

            // The currency is valid only when the lookup returns a matching record. A null result
            // fails the rule.
            return m_LookupService.GetSingleLookup<ICurrencyLookup>("Code = '{0}'", currencyLiteral) != null;
        }
    }
}
