/*
 * This rule never fails. Each time it runs on a worksheet row, it records the row's currency,
 * uppercased, in a list held in the rule state bag under a fixed key, skipping duplicates.
 * Anything that reads the list must use the same key string. The error message is empty because no
 * failure is ever reported.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Worksheet
{
    public class WorksheetRowClientCurrencyPseudoRule : OnDemandValidationRuleBase<IWorksheetRow>
    {
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                yield return ValidationType.Edit;
                yield return ValidationType.Commit;
                yield return ValidationType.Send;
            }
        }

        public override ValidationLevel ValidationLevel
        {
            get { return ValidationLevel.Error; }
        }

        public override string ErrorMessage
        {
            get { return string.Empty; }
        }

        public override bool DoValidation(IWorksheetRow objectToValidate, IValidationContext context)
        {
            // A blank currency is stored as an empty string, so all rows without a currency share
            // one entry; ToUpper uses the current culture.
            var currency = string.IsNullOrEmpty(objectToValidate.Currency) ? string.Empty : objectToValidate.Currency.ToUpper();

            object currencies;
            // Example: rows "usd", "USD" and null leave the list holding "USD" and "".
            if (RuleStateBag.TryGetValue("WorksheetRowsCurrencyList", out currencies))
            {
                // The cast assumes the value stored under this key is a List<string>; any other
                // type throws InvalidCastException.
                var currenciesList = (List<string>)currencies;
                if (!currenciesList.Contains(currency))
                {
                    currenciesList.Add(currency);
                }
            }
            else
            {
                RuleStateBag.Add("WorksheetRowsCurrencyList", new List<string> { currency });
            }

            return true;
        }
    }
}
