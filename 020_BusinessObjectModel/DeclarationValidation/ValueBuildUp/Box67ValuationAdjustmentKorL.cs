using CYRETIX.Common;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.ValueBuildUp
{
    /// <summary>
    /// Represents Scenario EP138
    /// </summary>
    public class Box67RequiredWhenValuationAdjustmentIsKorL : DeclarationValidationRuleBase<ValueBuildup>
    {
        #region Properties

        /// <summary>
        /// Validation Context
        /// </summary>
        public override string[] ValidationContext
        {
            get { return new[] { DeclarationTypeConstants.IFD, DeclarationTypeConstants.ISD, DeclarationTypeConstants.ISW, DeclarationTypeConstants.IFW}; }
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
            get { return "ValuationAdjustmentKorL"; }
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
            if (!objectToValidate.InsuranceAmount.IsNullOrZero())
                return true;
            if (!objectToValidate.OtherChargesDeductionsAmount.IsNullOrZero())
                return true;

            bool doesOneItemContainBoxKorL;
            if (State.BooleanValues.TryGetValue("Psuedo" + RuleName, out doesOneItemContainBoxKorL))
            {
                if (!doesOneItemContainBoxKorL)
                    return true;

                InvalidMessage = "Insurance Amount [67] or Other Charge Amount [67] are required when Valuation Adjustment [45] is 'K' or 'L'.";
                return false;
            }

            return true;
        }

        #endregion
    }
}
