namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.ValueBuildUp
{
    using CYRETIX.Sequoia.Common.Validation;

    /// <summary>
    /// Ensures the Airport of Loading [61] field is empty in the Export-related Import contexts
    /// </summary>
    public class Box61AirportOfLoadingShouldNotBePopulated : DeclarationValidationRuleBase<ValueBuildup>
    {
        /// <summary>
        /// Gets the context in which this rule should execute
        /// </summary>
        public override string[] ValidationContext
        {
            get
            {
                return new[] { DeclarationTypeConstants.ICR, DeclarationTypeConstants.FSD, DeclarationTypeConstants.SFD };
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
                return "AirportOfLoadingNoValue";
            }
        }

        /// <summary>
        /// Executes the specified rule on the object provided
        /// </summary>
        /// <param name="objectToValidate">The use to validate</param>
        /// <returns>True if rule passes, false otherwise</returns>
        protected override bool Execute(ValueBuildup objectToValidate)
        {
            this.InvalidMessage = "Airport of Loading [61] must not be completed.";

            return objectToValidate.AirportOfLoading.IsBusinessObjectNull();
        }
    }
}
