using CYRETIX.Common;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.ValueBuildUp
{
    public class Box63AwbFreightChargesMustNotBePopulated : DeclarationValidationRuleBase<ValueBuildup>
    {
        #region Properties

        /// <summary>
        /// Validation Context
        /// </summary>
        public override string[] ValidationContext
        {
            get { return new[] { DeclarationTypeConstants.ISD, DeclarationTypeConstants.IFD, DeclarationTypeConstants.ISW, DeclarationTypeConstants.IFW }; }
        }

        /// <summary>
        /// Rule Type
        /// </summary>
        public override FailedValidationType RuleType
        {
            get { return FailedValidationType.Error; }
        }

        /// <summary>
        /// The Process Type
        /// </summary>
        public override ValidationProcessType ProcessType
        {
            get { return ValidationProcessType.Post; }
        }

        /// <summary>
        /// Rule Name
        /// </summary>
        public override string RuleName
        {
            get { return "AwbFreightChargesMustNotBePopulated"; }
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
            InvalidMessage = "AWB/Freight Charges [63] must not be completed when Valuation Adjustment [45] is 'C', 'D', 'E', 'G' or 'H'.";
            return !State.BooleanValues["PseudoValuationAdjustmenIsCdegOrH"] 
                || (objectToValidate.FreightChargeAmount.IsNullOrZero() && objectToValidate.FreightChargeCurr.IsBusinessObjectNull());
        }

        #endregion
    }
}
