namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.ValueBuildUp
{
    using CYRETIX.Common;
    using CYRETIX.Sequoia.Common.Validation;

    /// <summary>
    /// Ensures the VAT Amount and Currency fields [68] are not completed for all items in the Export-related Import declaration types
    /// </summary>
    public class Box68NonValidVatAmountAndCurrency : DeclarationValidationRuleBase<ValueBuildup>
    {
        /// <summary>
        /// Gets the context in which this rule should execute
        /// </summary>
        public override string[] ValidationContext
        {
            get
            {
                return new[] { DeclarationTypeConstants.ICR, DeclarationTypeConstants.SFD, DeclarationTypeConstants.FSD };
            }
        }

        /// <summary>
        /// Gets the type of the rule.
        /// </summary>
        /// <value>The type of the rule.</value>
        public override FailedValidationType RuleType
        {
            get { return FailedValidationType.Error; }
        }

        /// <summary>
        /// Gets the name of the rule
        /// </summary>
        public override string RuleName
        {
            get
            {
                return "NonValidVatAmountAndCurrency";
            }
        }

        /// <summary>
        /// Executes the specified rule on the object provided
        /// </summary>
        /// <param name="objectToValidate">The use to validate</param>
        /// <returns>True if rule passes, false otherwise</returns>
        protected override bool Execute(ValueBuildup objectToValidate)
        {
            this.InvalidMessage = "VAT Currency and Amount [68] must not be completed.";

            return objectToValidate.VatValueAdjustmentCurr.IsBusinessObjectNull() && objectToValidate.VatValueAdjustmentAmount.IsNullOrZero();
        }
    }
}
