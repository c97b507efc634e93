using System;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Header
{
    [Serializable]
    public class Box44ImportRegisteredConsigneeShouldMeetRegularExpression : DeclarationValidationRuleBase<SadHeader>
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
                return new[] { DeclarationTypeConstants.IFD, DeclarationTypeConstants.IFW };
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
                return FailedValidationType.Error;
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
                return "ValidRegConsignee";
            }
        }

        /// <summary>
        /// Make sure the field is empty or valid before allowing submission.
        /// </summary>
        /// <param name="objectToValidate">The object to validate.</param>
        /// <returns></returns>
        protected override bool Execute(SadHeader objectToValidate)
        {
            InvalidMessage = "Registered Consignee [44] is not in a valid format.";
            return string.IsNullOrEmpty(objectToValidate.RegisteredConsigneeEori) || RegexLibrary.TestValid(@"^[A-Z0-9]{12}$", objectToValidate.RegisteredConsigneeEori);
        }
    }
}
