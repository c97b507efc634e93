using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Validation;
namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Header
{
    /// <summary>
    /// Box 48 is not valid CSEPE
    /// </summary>
    public class Box48NoDeferment : DeclarationValidationRuleBase<SadHeader>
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
                return new[] { DeclarationTypeConstants.SFD, DeclarationTypeConstants.FSD };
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
                return "NoDeferment";
            }
        }

        /// <summary>
        /// If deferment is not allowed, Header Box 48 should be null
        /// </summary>
        /// <param name="objectToValidate">The object to validate.</param>
        /// <returns></returns>
        protected override bool Execute(SadHeader objectToValidate)
        {
            InvalidMessage = "DAN [48] details must not be completed.";
            return BusinessObjectFunctions.IsBusinessObjectNull(objectToValidate.FirstDanPrefix) && string.IsNullOrEmpty(objectToValidate.FirstDefermentNumber)
                && BusinessObjectFunctions.IsBusinessObjectNull(objectToValidate.SecondDanPrefix) && string.IsNullOrEmpty(objectToValidate.SecondDefermentNumber);
        }
    }
}
