using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Csd
{
    /// <summary>
    /// Defines a validation rule to determine if we have an IssuedBy value.
    /// </summary>
    public class CsdIssuedByMandatoryDataValidationRule : OnDemandValidationRuleBase<IConsignmentSecurityDeclaration>
    {
        #region OnDemandValidationRuleBase<IConsignmentSecurityDeclaration> Members

        /// <summary>
        /// Gets when this rule should be executed.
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
        /// Gets the type of issue this rule reports if the test fails.
        /// </summary>
        public override ValidationLevel ValidationLevel
        {
            get { return ValidationLevel.Error; }
        }
        /// <summary>
        /// Gets the message reported by this rule if the test fails.
        /// </summary>
        public override string ErrorMessage
        {
            get { return Resources.CsdIssuedByMandatoryDataValidationRuleErrorMessage; }
        }
        /// <summary>
        /// Verifies that the CSD has the required data.
        /// </summary>
        /// <param name="objectToValidate">The csd to test.</param>
        /// <param name="context"></param>
        /// <returns>True if the csd has a IssuedBy value.</returns>
        public override bool DoValidation(IConsignmentSecurityDeclaration objectToValidate, IValidationContext context)
        {
            return !string.IsNullOrEmpty(objectToValidate.IssuedBy);
        }
        #endregion
    }
}
