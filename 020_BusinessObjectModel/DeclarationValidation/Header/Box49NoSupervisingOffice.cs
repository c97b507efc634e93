using System;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Header
{
    /// <summary>
    /// The Supervising Office
    /// </summary>
    [Serializable]
    public class Box49NoSupervisingOffice : DeclarationValidationRuleBase<SadHeader>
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
                return new[] { DeclarationTypeConstants.FSD };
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
                return "NoSupervisingOffice";
            }
        }

        /// <summary>
        /// Checks if Supervising Office element is populated
        /// </summary>
        /// <param name="objectToValidate">The object to validate.</param>
        /// <returns></returns>
        protected override bool Execute(SadHeader objectToValidate)
        {
            return BusinessObjectFunctions.IsBusinessObjectNull(objectToValidate.QuasalixSupervisingOffice);
        }
    }
}
