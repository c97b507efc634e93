using System;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Header
{
    /// <summary>
    /// The Registered Consignee is not allowed on (E)SAD
    /// </summary>
    [Serializable]
    public class Box44NoRegisteredConsignee : DeclarationValidationRuleBase<SadHeader>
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
                return new[] { DeclarationTypeConstants.ISD, DeclarationTypeConstants.ISW, DeclarationTypeConstants.ICR, DeclarationTypeConstants.SFD, DeclarationTypeConstants.FSD };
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
                return "NoRegisteredConsignee";
            }
        }

        /// <summary>
        /// Checks if Registered Consignee element is populated
        /// </summary>
        /// <param name="objectToValidate">The object to validate.</param>
        /// <returns></returns>
        protected override bool Execute(SadHeader objectToValidate)
        {
            InvalidMessage = "Registered Consignee [44] must not be completed.";
            return string.IsNullOrEmpty(objectToValidate.RegisteredConsigneeEori);
        }
    }
}
