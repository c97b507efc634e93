using System;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Validation;
namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Header
{
    /// <summary>
    /// The Government Contractor is not allowed on (E)SAD
    /// </summary>
    [Serializable]
    public class Box44NoGovernmentContractor : DeclarationValidationRuleBase<SadHeader>
    {
        /// <summary>
        /// Gets the validation context. This represents the declaration types for which
        /// this rule should be applied to.
        /// </summary>
        /// <returns></returns>
        public override string[] ValidationContext
        {
            get
            {
                return new[] { DeclarationTypeConstants.SFD };
            }
        }

        /// <summary>
        /// Gets the type of the rule, which is used to determine how the failures are displayed
        /// to the customer.
        /// </summary>
        /// <value>The type of the rule.</value>
        public override FailedValidationType RuleType
        {
            get
            {
                return FailedValidationType.Alert;
            }
        }

        /// <summary>
        /// Gets the name of the rule.
        /// </summary>
        /// <value>The name of the rule.</value>
        public override string RuleName
        {
            get
            {
                return "NoGovernmentContractor";
            }
        }

        /// <summary>
        /// Checks if Government Contractor element is populated
        /// </summary>
        /// <param name="objectToValidate">The object to validate.</param>
        /// <returns></returns>
        protected override bool Execute(SadHeader objectToValidate)
        {
            InvalidMessage = "Government Contractor [44] must not be completed.";
            return string.IsNullOrEmpty(objectToValidate.GovernmentContractorEori);
        }
    }
}
