/*
 * Error-level rule that requires a non-empty LocalReferenceNumber on a CDS declaration, checked on
 * Edit, Commit and Send. DoValidation returns true only when the number holds at least one
 * character.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Cds
{
    /// <summary>
    /// Rule for checking the validity of Declaration Local Reference Number of the CDS Declaration
    /// </summary>
    public class DeclarationLocalReferenceNumberMandatoryRule : OnDemandValidationRuleBase<ICdsDeclaration>
    {
        public override string ErrorMessage
        {
            get
            {
                return
                    Resources.CdsDeclarationLocalReferenceNumberMandatoryValidationRuleErrorMessage;
            }
        }

        public override ValidationLevel ValidationLevel
        {
            get { return ValidationLevel.Error; }
        }

        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                // The iterator produces Edit, Commit and Send in this order on each enumeration.
                yield return ValidationType.Edit;
                yield return ValidationType.Commit;
                yield return ValidationType.Send;
            }
        }

        public override bool DoValidation(ICdsDeclaration objectToValidate, IValidationContext context)
        {
            // Null and "" both fail, whitespace passes, and objectToValidate itself must be
            // non-null since it is read with no check.
            return !string.IsNullOrEmpty(objectToValidate.LocalReferenceNumber);
        }
    }
}
