using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.ValueBuildUp
{
    /// <summary>
    /// Represents Scenario EP131
    /// Box 68 - Consistent Vat Adjustment Amount And Currency
    /// </summary>
    public class Box68ConsistentVatAdjustmentAmountAndCurrency : DeclarationValidationRuleBase<ValueBuildup>
    {
        #region Properties

        /// <summary>
        /// Validation Context
        /// </summary>
        public override string[] ValidationContext
        {
            get { return new[] { DeclarationTypeConstants.IFD, DeclarationTypeConstants.ISD, DeclarationTypeConstants.IFW, DeclarationTypeConstants.ISW }; }
        }

        /// <summary>
        /// The Process Type
        /// </summary>
        public override ValidationProcessType ProcessType
        {
            get { return ValidationProcessType.Post; }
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
            get { return "ConsistentVatAdjustmentAmountAndCurrency"; }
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
            //prerequisit
            if(objectToValidate.VatValueAdjustmentCurr.IsBusinessObjectNull())
                return true;
            if (objectToValidate.VatValueAdjustmentAmount.HasValue == false || objectToValidate.VatValueAdjustmentAmount.Value == 0 )
                return true;
           
            // rule 
            bool allItemsValuationMethodCodeIs7;
            State.BooleanValues.TryGetValue("PseudoAllItemsValuationMethodCodeIs7", out allItemsValuationMethodCodeIs7);
            if (!allItemsValuationMethodCodeIs7)
                return true; 

            InvalidMessage = "VAT Adjustment [68] must not be completed if Valuation Method [43] is '7' on all items.";
            return false;
        }

        #endregion
    }
}
