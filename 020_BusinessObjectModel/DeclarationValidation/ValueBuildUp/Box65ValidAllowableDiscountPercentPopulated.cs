namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.ValueBuildUp
{
    using CYRETIX.Common;
    using CYRETIX.Sequoia.Common.Validation;

    /// <summary>
    /// Ensures that the Allowable Discount Amount and Currency fields [65] have not been completed and the Allowable Discount Percent field [65b] is completed.
    /// </summary>
    public class Box65ValidAllowableDiscountPercentPopulated : DeclarationValidationRuleBase<ValueBuildup>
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
        /// Gets the name of the rule
        /// </summary>
        public override string RuleName
        {
            get
            {
                return "ValidAllowableDiscountPercentPopulated";
            }
        }

        /// <summary>
        /// Executes the specified rule on the object provided
        /// </summary>
        /// <param name="objectToValidate">The use to validate</param>
        /// <returns>True if rule passes, false otherwise</returns>
        protected override bool Execute(ValueBuildup objectToValidate)
        {
            this.InvalidMessage = "Allowable Discount [65] currency or amount must not be entered when Allowable Discount [65b] percentage is completed.";
            if (objectToValidate.DiscountPercent.IsNullOrZero())
            {
                return true;
            }
            return (objectToValidate.DiscountAmount.IsNullOrZero() && objectToValidate.DiscountCurr.IsBusinessObjectNull());
        }
    }
}
