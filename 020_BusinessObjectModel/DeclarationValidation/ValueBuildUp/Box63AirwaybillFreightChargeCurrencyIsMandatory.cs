namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.ValueBuildUp
{
    using CYRETIX.Sequoia.Common.Validation;

    /// <summary>
    /// Ensures the AWB/Freight Charge Currency [63] field contains a currency code when the Airport of Loading [61], Air Transport Costs [62] or AWB/Freight Charges [63] fields are not empty
    /// </summary>
    public class Box63AirwaybillFreightChargeCurrencyIsMandatory : DeclarationValidationRuleBase<ValueBuildup>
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
                return "Box63CurrencyCodeMandatory";
            }
        }

        /// <summary>
        /// Executes the specified rule on the object provided
        /// </summary>
        /// <param name="objectToValidate">The use to validate</param>
        /// <returns>True if rule passes, false otherwise</returns>
        protected override bool Execute(ValueBuildup objectToValidate)
        {
            this.InvalidMessage = "AWB Freight Charge Currency [63] is required if either Airport of Loading [61],  Air Transport Costs [62] or AWB/Freight Charges [63] are completed.";
            if (!objectToValidate.FreightChargeCurr.IsBusinessObjectNull())
            {
                return true;
            }

            if (objectToValidate.AirportOfLoading.IsBusinessObjectNull())
            {
                if (!objectToValidate.AirTransportCosts.HasValue ||
                    (objectToValidate.AirTransportCosts.HasValue && objectToValidate.AirTransportCosts.Value == 0))
                {
                    if (objectToValidate.FreightChargeAmount.HasValue)
                    {
                        return objectToValidate.FreightChargeAmount.HasValue && objectToValidate.FreightChargeAmount.Value == 0;
                    }

                    return true;
                }
            }

            return false;
        }
    }
}
