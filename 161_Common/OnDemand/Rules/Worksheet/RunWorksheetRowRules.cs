namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Worksheet
{
    using System.Collections.Generic;

    using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;

    /// <summary>
    /// Provides a run validation rule for a WorksheetRow entity
    /// </summary>
    public class RunWorksheetRowRules : OnDemandValidationRuleBase<IWorksheetHeader>
    {
        /// <summary>
        /// Gets the types of the validation which are applicable for this rule.
        /// </summary>
        /// <value>
        /// The validation types.
        /// </value>
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                yield return ValidationType.Commit;
            }
        }

        /// <summary>
        /// Gets the error message if validation fails on a rule.
        /// </summary>
        /// <value>
        /// The error message.
        /// </value>
        public override string ErrorMessage
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// Gets the validation level of this rule
        /// </summary>
        /// <value>
        /// The validation level.
        /// </value>
        public override ValidationLevel ValidationLevel
        {
            get { return ValidationLevel.System; }
        }

        /// <summary>
        /// Runs a single validation rule against an object 
        /// </summary>
        /// <param name="objectToValidate">The object to validate.</param>
        /// <param name="context">The context of the validation</param>
        /// <returns>
        /// True if validation is successful otherwise returns false
        /// </returns>
        public override bool DoValidation(IWorksheetHeader objectToValidate, IValidationContext context)
        {
            return true;
        }

        /// <summary>
        /// Validates the specified object to validate.
        /// </summary>
        /// <param name="objectToValidate">The object to validate.</param>
        /// <param name="context">The context of the validation.</param>
        /// <param name="ruleStateBag">State bag of the validation rule.</param>
        /// <returns>
        /// A collection of IValidationErrors
        /// </returns>
        public override IEnumerable<IValidationError> Validate(object objectToValidate, IValidationContext context, Dictionary<string, object> ruleStateBag)
        {
            if (!ruleStateBag.ContainsKey("WorksheetHeader"))
            {
                ruleStateBag.Add("WorksheetHeader", (IWorksheetHeader)objectToValidate);
            }

            foreach (var workSheetRow in ((IWorksheetHeader)objectToValidate).WorksheetRows)
            {
                foreach (var validationError in workSheetRow.Validate(context, ruleStateBag))
                {
                    yield return validationError;
                }
            }
        }
    }
}
