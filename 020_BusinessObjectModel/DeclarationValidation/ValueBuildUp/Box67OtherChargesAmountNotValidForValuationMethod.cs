using CYRETIX.Common;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.ValueBuildUp
{
    /// <summary>
    /// Represents Scenario EP139
    /// Box 67 - Other charges Amount Not Valid For Valuation Method
    /// </summary>
    public class Box67OtherChargesAmountNotValidForValuationMethod : DeclarationValidationRuleBase<ValueBuildup>
    {
        #region Properties

        /// <summary>
        /// Validation Context
        /// </summary>
        public override string[] ValidationContext
        {
            get { return new[] { DeclarationTypeConstants.IFW, DeclarationTypeConstants.ISW, DeclarationTypeConstants.ISD, DeclarationTypeConstants.IFD }; }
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
            get { return "ValidPopulatedOtherChargesCurrencyAndAmount"; }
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
            //prerequisite
            if (objectToValidate.OtherChargesCurr.IsBusinessObjectNull())
                return true; 
            if (objectToValidate.OtherChargesDeductionsAmount.IsNullOrZero())
                return true;
            
            // rule
            bool isValidationMethodCode7;
            State.BooleanValues.TryGetValue("PseudoAllItemsValuationMethodCodeIs7", out isValidationMethodCode7);
            if (isValidationMethodCode7)
            {
                InvalidMessage = "Other Charges/Deductions [67] must not be completed if Valuation Method [43] is '7' for all items.";
                return false;
            }
            return true;
        }

        #endregion
    }
}
