namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.ValueBuildUp
{
    using CYRETIX.Common;
    using CYRETIX.Sequoia.Common.Validation;

    /// <summary>
    /// Ensures that the Allowable Discount Amount and Currency fields [65] are not completed when the Valuation Method [43] is equal to '7' 
    /// </summary>
    public class Box65ValidAllowableDiscountAndValuationMethod : DeclarationValidationRuleBase<ValueBuildup>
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
                return "Box65ValidAllowableDiscountAndValuationMethod";
            }
        }

        /// <summary>
        /// Check that a Allowable Discount is not required if the Valuation Method is '7' 
        /// </summary>
        /// <param name="objectToValidate">The use to validate</param>
        /// <returns>True if rule passes, false otherwise</returns>
        protected override bool Execute(ValueBuildup objectToValidate)
        {
            this.InvalidMessage = "[65] Allowable Discount must not be completed when [43] Valuation Method is '7'.";
            if (objectToValidate.DiscountCurr.IsBusinessObjectNull() && (!objectToValidate.DiscountAmount.HasValue || objectToValidate.DiscountAmount.Value == 0) && (!objectToValidate.DiscountPercent.HasValue || objectToValidate.DiscountPercent == 0)) { return true; }

            bool pseudoValuationMethodIs7;
            this.State.BooleanValues.TryGetValue("PseudoAllItemsValuationMethodCodeIs7", out pseudoValuationMethodIs7);

            if (!objectToValidate.DiscountCurr.IsBusinessObjectNull() || ((objectToValidate.DiscountAmount.HasValue && objectToValidate.DiscountAmount.Value > 0) || (objectToValidate.DiscountPercent.HasValue && objectToValidate.DiscountPercent > 0)))
            {
                return !pseudoValuationMethodIs7;
            }

            return true;
        }
    }
}
