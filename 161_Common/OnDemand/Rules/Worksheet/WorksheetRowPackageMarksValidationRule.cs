using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Worksheet
{
    /// <summary>
    /// This rule applies to Worksheet Row PackageMarksAndNumbers.
    /// </summary>
    public class WorksheetRowPackageMarksValidationRule : OnDemandValidationRuleBase<IWorksheetRow>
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
            get { return Resources.WorksheetRowPackageMarksValidationRuleErrorMessage; }
        }

        /// <summary>
        /// this method performs the evaluations of the rule on the supplied object.
        /// </summary>
        /// <param name="objectToValidate">The object to validate.</param>
        /// <param name="context">Additional information that can be used by the rule for the validation.</param>
        /// <returns>A boolean flag indicating whether the object state is compliant with this rule.</returns>
        public override bool DoValidation(IWorksheetRow objectToValidate, IValidationContext context)
        {
            return string.IsNullOrEmpty(objectToValidate.PackagesMarksAndNumbers) ||
                   RegexLibrary.TestValid("^[A-Za-z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,42}$",
                                          objectToValidate.PackagesMarksAndNumbers);
        }
    }
}
