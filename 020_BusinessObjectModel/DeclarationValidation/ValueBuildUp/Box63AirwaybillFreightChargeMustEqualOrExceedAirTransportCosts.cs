namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.ValueBuildUp
{
    using CYRETIX.Sequoia.Common.Validation;

    /// <summary>
    /// Ensures the AWB/Freight Charges [63] amount is equal to or exceeds the Air Transport Costs [62] when completed
    /// </summary>
    public class Box63AirwaybillFreightChargeMustEqualOrExceedAirTransportCosts : DeclarationValidationRuleBase<ValueBuildup>
    {
        /// <summary>
        /// Gets the context in which this rule should execute
        /// </summary>
        public override string[] ValidationContext
        {
            get
            {
                return new[] { DeclarationTypeConstants.IFD, DeclarationTypeConstants.ISD, DeclarationTypeConstants.IFW, DeclarationTypeConstants.ISW };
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
                return "Box63ValueMustExceedBox62Value";
            }
        }

        /// <summary>
        /// Executes the specified rule on the object provided
        /// </summary>
        /// <param name="objectToValidate">The use to validate</param>
        /// <returns>True if rule passes, false otherwise</returns>
        protected override bool Execute(ValueBuildup objectToValidate)
        {
            this.InvalidMessage = "AWB/Freight Charges [63] must be equal to or exceed  Air Transport Costs [62] when completed.";
            if (!objectToValidate.FreightChargeAmount.HasValue || objectToValidate.FreightChargeAmount.Value == 0)
            {
                if (objectToValidate.AirTransportCosts.HasValue)
                {
                    return objectToValidate.AirTransportCosts.Value == 0;
                }

                return true;
            }

            if (objectToValidate.AirTransportCosts.HasValue)
            {
                return objectToValidate.FreightChargeAmount.Value >= objectToValidate.AirTransportCosts.Value;
            }

            return true;
        }
    }
}
