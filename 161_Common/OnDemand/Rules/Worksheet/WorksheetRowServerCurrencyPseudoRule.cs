using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Worksheet
{
    /// <summary>
    /// This rule validates whether the currency entered for items is consistent.
    /// </summary>
    public class WorksheetRowServerCurrencyPseudoRule : OnDemandValidationRuleBase<IWorksheetRow>
    {
        /// <summary>
        /// Gets a collection of ValidationTypes this rule applies to.
        /// </summary>
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                yield return ValidationType.Edit;
                yield return ValidationType.Commit;
                yield return ValidationType.Send;
            }
        }

        /// <summary>
        /// Get severity level for this rule.
        /// </summary>
        public override ValidationLevel ValidationLevel
        {
            get { return ValidationLevel.Warn; }
        }

        /// <summary>
        /// Returns error message for validation failure.
        /// </summary>
        /// <remarks>
        /// In this case there's nothing failing, so no error message is needed.
        /// </remarks>
        public override string ErrorMessage
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// this method performs the evaluations of the rule on the supplied object.
        /// We are use this rule to build a RuleStateBag
        /// </summary>
        /// <param name="objectToValidate">The object to validate.</param>
        /// <param name="context">Additional information that can be used by the rule for the validation.</param>
        /// <returns>A boolean flag indicating whether the object state is compliant with this rule.</returns>
        public override bool DoValidation(IWorksheetRow objectToValidate, IValidationContext context)
        {
            string code = string.IsNullOrEmpty(objectToValidate.Currency) ? string.Empty : objectToValidate.Currency.ToUpper();

            object currencyList;
            if (RuleStateBag.TryGetValue("WorksheetRowsCurrencyList", out currencyList))
            {
                var currencyListContainer = (List<string>)currencyList;
                if (!currencyListContainer.Contains(code))
                {
                    currencyListContainer.Add(code);
                }
            }
            else
            {
                RuleStateBag.Add("WorksheetRowsCurrencyList", new List<string> { code });
            }

            return true;
        }
    }
}
