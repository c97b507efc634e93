namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.ValueBuildUp
{
    using CYRETIX.Common;
    using CYRETIX.Sequoia.Common.Validation;

    /// <summary>
    /// Ensures the Air Transport Costs field [62] is not greater than 0.00 if the Airport of Loading [61] is not populated
    /// </summary>
    public class Box62AirTransportCostsNotRequired : DeclarationValidationRuleBase<ValueBuildup>
    {
        /// <summary>
        /// Gets the context in which this rule should execute
        /// </summary>
        public override string[] ValidationContext
        {
            get
            {
                return new [] { DeclarationTypeConstants.IFD, DeclarationTypeConstants.ISW, DeclarationTypeConstants.ISD, DeclarationTypeConstants.IFW };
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
                return "AirTransportCostsNotRequired2";
            }
        }

        /// <summary>
        /// Executes the specified rule on the object provided
        /// </summary>
        /// <param name="objectToValidate">The use to validate</param>
        /// <returns>True if rule passes, false otherwise</returns>
        protected override bool Execute(ValueBuildup objectToValidate)
        {
            InvalidMessage = "Air Transport Costs [62] must not be completed if Airport of Loading [61] has not been declared.";

            return (objectToValidate.AirportOfLoading.IsBusinessObjectNull() && objectToValidate.AirTransportCosts.IsNullOrZero()) || !objectToValidate.AirportOfLoading.IsBusinessObjectNull();
        }
    }
}
