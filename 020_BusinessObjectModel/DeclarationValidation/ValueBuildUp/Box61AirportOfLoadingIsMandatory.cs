namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.ValueBuildUp
{
    using CYRETIX.Sequoia.Common.Validation;
    using CYRETIX.Sequoia.BusinessObjectModel.Properties;

    /// <summary>
    /// Ensures the Airport of Loading [61] field is not empty when the Air Transport Costs [62] field is completed
    /// </summary>
    public class Box61AirportOfLoadingIsMandatory : DeclarationValidationRuleBase<ValueBuildup>
    {
        /// <summary>
        /// Gets the context in which this rule should execute
        /// </summary>
        public override string[] ValidationContext
        {
            get
            {
                return new[] { DeclarationTypeConstants.IFD, DeclarationTypeConstants.ISD, DeclarationTypeConstants.ISW, DeclarationTypeConstants.IFW };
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
                return "AirportOfLoadingMandatory1";
            }
        }

        /// <summary>
        /// Executes the specified rule on the object provided
        /// </summary>
        /// <param name="objectToValidate">The use to validate</param>
        /// <returns>True if rule passes, false otherwise</returns>
        protected override bool Execute(ValueBuildup objectToValidate)
        {
            this.InvalidMessage = Resources.MissingAirportOfLoadingMessage;

            if (objectToValidate.AirTransportCosts.HasValue)
            {
                return objectToValidate.AirTransportCosts > 0 && !objectToValidate.AirportOfLoading.IsBusinessObjectNull();
            }

            return true;
        }
    }
}
