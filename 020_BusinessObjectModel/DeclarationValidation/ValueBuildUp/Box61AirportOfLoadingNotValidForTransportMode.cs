namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.ValueBuildUp
{
    using CYRETIX.Sequoia.Common.Validation;

    /// <summary>
    /// Ensures the Airport of Loading [61] field is empty when the Transport Mode [25] field does not equal '4'
    /// </summary>
    public class Box61AirportOfLoadingNotValidForTransportMode : DeclarationValidationRuleBase<ValueBuildup>
    {
        /// <summary>
        /// Gets the context in which this rule should execute
        /// </summary>
        public override string[] ValidationContext
        {
            get
            {
                return new[] { DeclarationTypeConstants.IFW, DeclarationTypeConstants.ISD, DeclarationTypeConstants.IFD, DeclarationTypeConstants.ISW };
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
                return "AirportOfLoadingNotRequired";
            }
        }

        /// <summary>
        /// Executes the specified rule on the object provided
        /// </summary>
        /// <param name="objectToValidate">The use to validate</param>
        /// <returns>True if rule passes, false otherwise</returns>
        protected override bool Execute(ValueBuildup objectToValidate)
        {
            this.InvalidMessage = "Airport of Loading [61] must not be completed if Transport Mode [25] is '1', '2', '3', '5', '7', '8' or '9'.";

            if (objectToValidate.AirportOfLoading.IsBusinessObjectNull() || objectToValidate.SadHeader.BorderTransportMode.IsBusinessObjectNull())
            {
                return true;
            }

            return objectToValidate.SadHeader.BorderTransportMode.Code == "4";
        }
    }
}
