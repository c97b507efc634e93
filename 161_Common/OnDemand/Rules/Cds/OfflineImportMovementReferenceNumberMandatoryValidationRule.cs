/*
 * Error-level rule for offline CDS import declarations that requires a MovementReferenceNumber
 * during Edit, Commit and Send validation. Unlike the other CDS rules here, it is typed to
 * ICdsOfflineImportDeclaration.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Cds
{
    /// <summary>
    /// Rule for checking the validity of mandatory Movement Reference Number for CDS ImportDeclarationOffline
    /// </summary>
    public class OfflineImportMovementReferenceNumberMandatoryValidationRule :
        OnDemandValidationRuleBase<ICdsOfflineImportDeclaration>
    {
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                // Edit, Commit and Send are yielded in this order on every enumeration of the
                // iterator.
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
            get { return Resources.OfflineCdsImportDeclarationMrnMandatoryValidationRuleErrorMessage; }
        }

        public override bool DoValidation(ICdsOfflineImportDeclaration objectToValidate, IValidationContext context)
        {
            // Null and "" both fail, while whitespace counts as supplied; objectToValidate must be
            // non-null because it is dereferenced directly.
            return
                !string.IsNullOrEmpty(objectToValidate.MovementReferenceNumber);
        }
    }
}
