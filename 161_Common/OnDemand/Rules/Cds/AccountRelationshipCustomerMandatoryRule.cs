/*
 * Error-level rule that checks a CDS account relationship has a Customer, in Edit, Commit and Send
 * validation. The overrides supply the resource message, the level and the validation types, and
 * DoValidation gives the result, which is true when Customer is set.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Cds
{
    /// <summary>
    /// Rule for checking the mandatory validity of Customer of CDS Account Relationship Import Declaration
    /// </summary>
    public class AccountRelationshipCustomerMandatoryRule : OnDemandValidationRuleBase<ICdsAccountRelationship>
    {
        public override string ErrorMessage
        {
            get
            {
                return Resources.
                    CdsAccountRelationshipCustomerMandatoryValidationRuleErrorMessage;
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
                // The iterator yields Edit, Commit and Send in that order each time it is
                // enumerated.
                yield return ValidationType.Edit;
                yield return ValidationType.Commit;
                yield return ValidationType.Send;
            }
        }

        public override bool DoValidation(Entities.Cds.ICdsAccountRelationship objectToValidate,
            IValidationContext context)
        {
            // objectToValidate must not be null because it is dereferenced with no check; only a
            // null Customer makes the result false.
            return objectToValidate.Customer != null;
        }
    }
}
