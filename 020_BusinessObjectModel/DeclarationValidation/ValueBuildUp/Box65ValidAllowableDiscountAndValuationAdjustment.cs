namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.ValueBuildUp
{
    using CYRETIX.Common;
    using CYRETIX.Sequoia.Common.Validation;

    /// <summary>
    /// Ensures that the Allowable Discount Amount and Currency fields [65] are not completed when the Valuation Adjustment [45] is equal to 'F', 'G', 'H', 'I', 'J' or 'M'
    /// </summary>
    public class Box65ValidAllowableDiscountAndValuationAdjustment : DeclarationValidationRuleBase<ValueBuildup>
    {
        /// <summary>
        /// Gets the context in which this rule should execute
        /// </summary>
        public override string[] ValidationContext
        {
            get
            {
                return new[] { DeclarationTypeConstants.ISW, DeclarationTypeConstants.ISD, DeclarationTypeConstants.IFD, DeclarationTypeConstants.IFW };
            }
        }

        /// <summary>
        /// Gets the type of the rule.
        /// </summary>
        /// <value>The type of the rule.</value>
        public override FailedValidationType RuleType
        {
            get { return FailedValidationType.Alert; }
        }

        /// <summary>
        /// Gets the process type of rule
        /// </summary>
        public override ValidationProcessType ProcessType
        {
            get 
            {
                return ValidationProcessType.Post;
            }
        }

        /// <summary>
        /// Gets the name of the rule
        /// </summary>
        public override string RuleName
        {
            get
            {
                return "ValidAllowableDiscountAndValuationAdjustment";
            }
        }

        /// <summary>
        /// Check that an Allowable Discount is not completed if the Valuation Adjustment is 'F', 'G', 'H', 'I', 'J' or 'M'
        /// </summary>
        /// <param name="objectToValidate">The use to validate</param>
        /// <returns>True if rule passes, false otherwise</returns>
        protected override bool Execute(ValueBuildup objectToValidate)
        {
            this.InvalidMessage = "Allowable Discount [65] must not be completed when Valuation Adjustment [45] is 'F', 'G', 'H', 'I', 'J' or 'M'.";

            if (!this.State.BooleanValues["PseudoValuationAdjustmenIsFghijOrM"])
            {
                return true;
            }

            return objectToValidate.DiscountAmount.IsNullOrZero() && objectToValidate.DiscountCurr.IsBusinessObjectNull();
        }
    }
}
