using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Worksheet
{
    /// <summary>
    /// This rule validates whether the currency entered for items is consistent.
    /// </summary>
    public class WorksheetHeaderServerConsistentRowCurrencyValidationRule : OnDemandValidationRuleBase<IWorksheetHeader>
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
        public override string ErrorMessage
        {
            get { return Resources.WorksheetHeaderConsistentRowCurrencyValidationRuleErrorMessage; }
        }

        /// <summary>
        /// this method performs the evaluations of the rule on the supplied object.
        /// </summary>
        /// <param name="objectToValidate">The object to validate.</param>
        /// <param name="context">Additional information that can be used by the rule for the validation.</param>
        /// <returns>A boolean flag indicating whether the object state is compliant with this rule.</returns>
        public override bool DoValidation(IWorksheetHeader objectToValidate, IValidationContext context)
        {
            if (!objectToValidate.WorksheetRows.Any() || (!RuleStateBag.ContainsKey("WorksheetRowsCurrencyList")))
            {
                return true;
            }

            object tmp;
            return RuleStateBag.TryGetValue("WorksheetRowsCurrencyList", out tmp) && ((List<string>)tmp).Count == 1 ;
        }
    }
}
