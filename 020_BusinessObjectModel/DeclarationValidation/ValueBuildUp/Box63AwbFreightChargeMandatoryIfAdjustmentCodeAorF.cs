using CYRETIX.Common;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.ValueBuildUp
{
    /// <summary>
    /// Represents Scenario EP102
    /// Box 63 - AWB Freight Charges Mandatory If AdjustmentCode AorF
    /// </summary>
    public class Box63AwbFreightChargeMandatoryIfAdjustmentCodeAorF : DeclarationValidationRuleBase<ValueBuildup>
    {
        #region Properties

        /// <summary>
        /// Validation Context
        /// </summary>
        public override string[] ValidationContext
        {
            get { return new [] { DeclarationTypeConstants.IFD, DeclarationTypeConstants.IFW, DeclarationTypeConstants.ISD, DeclarationTypeConstants.ISW }; }
        }

        /// <summary>
        /// Rule Type
        /// </summary>
        public override FailedValidationType RuleType
        {
            get { return FailedValidationType.Error; }
        }

        /// <summary>
        /// Rule Name
        /// </summary>
        public override string RuleName
        {
            get { return "AwbFreightChargeMandatory"; }
        }

        /// <summary>
        /// The Process Type
        /// </summary>
        public override ValidationProcessType ProcessType
        {
            get { return ValidationProcessType.Post; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// The method will run if the rule would have to pass.
        /// The method must return true of false depending on if the rule has passed or not.
        /// </summary>
        /// <param name = "objectToValidate"></param>
        /// <returns>result</returns>
        protected override bool Execute(ValueBuildup objectToValidate)
        {
            if (!objectToValidate.FreightChargeAmount.IsNullOrZero())
                return true;

            bool doesOneItemContainAorf;
            if (State.BooleanValues.TryGetValue("PsuedoItemValuationContainsAorF", out doesOneItemContainAorf))
            {
                if (!doesOneItemContainAorf)
                    return true;

                InvalidMessage = "AWB/Freight Charges [63] is required if Valuation Adjustment [45] is 'A' or 'F'.";
                return false;
            }

            return true;
        }

        #endregion
    }
}
