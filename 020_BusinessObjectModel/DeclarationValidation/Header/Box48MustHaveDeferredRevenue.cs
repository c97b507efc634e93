using CYRETIX.Sequoia.Common.Validation;
namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Header
{
    public class Box48MustHaveDeferredRevenue : DeclarationValidationRuleBase<SadHeader>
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
                return new[] { DeclarationTypeConstants.IFD, DeclarationTypeConstants.ISD, DeclarationTypeConstants.ISW, DeclarationTypeConstants.IFW, DeclarationTypeConstants.ICR };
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

        public override ValidationProcessType ProcessType
        {
            get
            {
                return ValidationProcessType.Post;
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
                return "Box48MustHaveDeferredRevenue";
            }
        }

        /// <summary>
        /// When the Box 48 is populated, Header level Revenue should have been populated
        /// </summary>
        /// <param name="objectToValidate">The object to validate.</param>
        /// <returns></returns>
        protected override bool Execute(SadHeader objectToValidate)
        {
            // Box 48 is populated
            if (BusinessObjectFunctions.IsBusinessObjectNull(objectToValidate.FirstDanPrefix) || string.IsNullOrEmpty(objectToValidate.FirstDefermentNumber))
            {
                return true;
            }
            
            // Using a pseudo Box 48 value where the deferment doesn't apply
            bool pseudoDefermentTaxPaymentMethodCheck;
            State.BooleanValues.TryGetValue("PseudoDefermentTaxPaymentMethodCheck", out pseudoDefermentTaxPaymentMethodCheck);
            if (pseudoDefermentTaxPaymentMethodCheck)
            {
                return true;
            }
            
            InvalidMessage = "Deferment Number [48] dictates at least one item must have deferred revenue.";
            return false;
        }
    }
}
