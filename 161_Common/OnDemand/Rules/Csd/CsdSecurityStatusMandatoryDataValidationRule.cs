/*
 * Requires a consignment security declaration to carry a security status whose code is neither
 * null nor empty, and reports an error at edit, commit and send when it does not.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Csd
{
    public class CsdSecurityStatusMandatoryDataValidationRule : OnDemandValidationRuleBase<IConsignmentSecurityDeclaration>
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
            get { return Resources.CsdSecurityStatusMandatoryDataValidationRuleErrorMessage; }
        }

        public override bool DoValidation(IConsignmentSecurityDeclaration objectToValidate, IValidationContext context)
        {
            // The null check runs first, so Code is never read on a missing status. A status
            // object with an empty code fails just as a missing status does.
            return (objectToValidate.SecurityStatus != null
                && string.IsNullOrEmpty(objectToValidate.SecurityStatus.Code) == false);
        }
    }
}
