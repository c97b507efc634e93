using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Worksheet
{
    /// <summary>
    /// A class to validate the field: DocumentReference4 on WorksheetRow
    /// </summary>
    public class WorksheetRowDocumentReference4ValidationRule : OnDemandValidationRuleBase<IWorksheetRow>
    {
        /// <summary>
        /// The validation types this rule validates for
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
        /// The validation level of this rule
        /// </summary>
        public override ValidationLevel ValidationLevel
        {
            get { return ValidationLevel.Warn; }
        }

        /// <summary>
        /// The error message to show when this rule fails
        /// </summary>
        public override string ErrorMessage
        {
            get { return Resources.WorksheetRowDocumentReference4ValidationRuleErrorMessage; }
        }

        /// <summary>
        /// The implementation of the validation for this rule type
        /// </summary>
        /// <param name="objectToValidate"></param>
        /// <param name="context"> </param>
        /// <returns>true if valid, false otherwise</returns>
        public override bool DoValidation(IWorksheetRow objectToValidate, IValidationContext context)
        {
            return string.IsNullOrEmpty(objectToValidate.DocumentReference4) ||
                RegexLibrary.TestValid("^[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,35}$", objectToValidate.DocumentReference4);
        }
    }
}
