namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.ValueBuildUp
{
    using CYRETIX.Common;
    using CYRETIX.Sequoia.Common.Validation;

    /// <summary>
    /// Ensures the Air Transport Costs field [62] is not greater than 0.00 if the Valuation Method [43] item is '7'
    /// </summary>
    public class Box62AirTransportCostsNotValidForValuationMethod : DeclarationValidationRuleBase<ValueBuildup>
    {
        /// <summary>
        /// Gets the context in which this rule should execute
        /// </summary>
        public override string[] ValidationContext
        {
            get
            {
                return new[] { DeclarationTypeConstants.IFD, DeclarationTypeConstants.ISW, DeclarationTypeConstants.IFW, DeclarationTypeConstants.ISD };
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
                return "AirTransportCostsNotRequired1"; 
            }
        }

        /// <summary>
        /// Executes the specified rule on the object provided
        /// </summary>
        /// <param name="objectToValidate">The use to validate</param>
        /// <returns>True if rule passes, false otherwise</returns>
        protected override bool Execute(ValueBuildup objectToValidate)
        {
            InvalidMessage = "Air Transport Costs [62] must not be completed if Valuation Method [43] is '7'.";

            return objectToValidate.AirTransportCosts.IsNullOrZero() || !this.State.BooleanValues["PseudoAllItemsValuationMethodCodeIs7"];
        }
    }
}
